/*
 * Builds the system-wide controller for one instrument model and connects it to the hardware data
 * filter (mobius2) and to the two FTDI USB chips. The constructor picks stop frequencies and a
 * point limit from the ValleNor model, creates the configuration and helper objects, and publishes
 * the instance. It then subscribes to data-filter events, so Configuration and mobius2 must exist
 * before ListenToMobiusEvent runs. USB setup takes two steps in order:
 * CreateFTDIUSBReaderWriterHandles makes and probes the reader and writer handles, then
 * FTDIUSBHandShakeTest round-trips bytes through them and records whether their roles are swapped.
 * The time-domain option flows from SetTDOptionKey, which schedules a NIOS query, to
 * GetLastReadTDOptionEnabled, which polls for the answer and raises TDOptionChangedEvent on a
 * change, while frequency options are checked against a per-model allowed set before they reach
 * the hardware.
 */
using System.Security.Cryptography;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic.VNAException;
using BrireZo;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Soap;
using System.Threading;
using System.Xml.Serialization;
using RalleRa;
using CenterSpace.NMath.Analysis;
using CenterSpace.NMath.Core;
using AC_MiddleTier.Impl.HardwareAbstraction;
using Mobius_USB_Interface;
using NMath = CenterSpace.NMath.Core.NMathFunctions;
using NMathStatistics = CenterSpace.NMath.Core.NMathFunctions;
using FTD2XX_NET;

namespace AC_MiddleTier.Impl
{
	#region SystemControl Class

	/// <summary>	
	/// SystemControl is a class containing information that is related to the system as a whole. 
	/// For example...cal port power, power meter control, reset complete event, touchscreen enable,
	///  and quandrapole option. 
	/// </summary>
	internal partial class SystemControl : MTSerializable, ISystemControl
	{
        #region SystemControl Constructor
		/// <summary>   
		/// SystemControl.
		/// </summary>
		/// <param name="hamClass">Hardware Abstraction Class Instantiated by DSPLAYERFactory. </param> 
		public SystemControl(HardwareAbstraction.IHardwareAbstraction hamClass, MTEnum.ValleNor vallenor, bool usefakemeasdata, bool bypassphaselckcheck, bool is4Port)
		{
		    // Stored first because later steps in the constructor, such as the point-limit
		    // branches, read m_ValleNor rather than the parameter.
		    m_ValleNor = vallenor;
            m_UseFakeMeasData = usefakemeasdata;
            m_BypassPhaseLckCheck = bypassphaselckcheck;
			HamClass = hamClass;
            // Stop frequency per frequency option. The map holds only the options the chosen model
            // uses, so a lookup for another model's option finds no entry.
            stopFrequencies = new Dictionary<MTEnum.FreqEnum, FrequencyRange>();

            if (vallenor == MTEnum.ValleNor.KittyHawk)
            {
                stopFrequencies.Add(MTEnum.FreqEnum.FREQ_4_to_8, new FrequencyRange(8.0e9));
                stopFrequencies.Add(MTEnum.FreqEnum.FREQ_0_to_4, new FrequencyRange(4.0e9));
                stopFrequencies.Add(MTEnum.FreqEnum.FREQ_14, new FrequencyRange(1.4e10));
                stopFrequencies.Add(MTEnum.FreqEnum.FREQ_20, new FrequencyRange(2.0e10));
                stopFrequencies.Add(MTEnum.FreqEnum.FREQ_30, new FrequencyRange(3.0e10));
                stopFrequencies.Add(MTEnum.FreqEnum.FREQ_40, new FrequencyRange(4.0e10));
            }
            else if (vallenor == MTEnum.ValleNor.Sphinx)
            {
                stopFrequencies.Add(MTEnum.FreqEnum.FREQ_0_to_6, new FrequencyRange(6.0e9));
                stopFrequencies.Add(MTEnum.FreqEnum.FREQ_0_to_4, new FrequencyRange(4.0e9));
            }
            else
            {
                // Every model other than KittyHawk and Sphinx gets this set, including ArgonIV,
                // IronMan and Krakatoa. The two three-sweep entries take three values each.
                stopFrequencies.Add(MTEnum.FreqEnum.FREQ_0_to_4, new FrequencyRange(4.5e9));
                stopFrequencies.Add(MTEnum.FreqEnum.all_3sweeps_log, new FrequencyRange(8.5e9, 8.5e9, 8.5e9));
                stopFrequencies.Add(MTEnum.FreqEnum.all_3sweeps_linear_log_linear, new FrequencyRange(8.5e9, 8.5e9, 7.0e9));
            }

            // Created before the external port test setup and before ListenToMobiusEvent, because
            // both of them read Configuration.
            Configuration = new SystemConfiguration(this);
            isFrequencyBlanking = false;
            isDisplayFreqLabel = true;
            isIFBWEnhancer = true;			
			initializationPhase = true;
			inRemote = false;
            gpibInRemote = false;
			isNIDeviceCtrl = false;
			frontPanelLockedOut = false;
            LockErrHandler = new LockErrorHandler(); 
            lockErrHandlerKrakatoa = new LockErrorHandlerKrakatoa();
			RfCalStateBit = new ChannelBitFieldClass(ChannelBitFieldClass.Flag.Clear);
			PowerMeterControl = new PowerMeter(this);
			ResetCompleteEvent = new AutoResetEvent(false);
			TouchScreenEnable = true;
			PowerOnSetting = new PowerOnSetup();
			PresetSetting = new PresetSetup(vallenor);
			freqdispmode = MTEnum.FreqMode.START_STOP;
			sparamconvmode = MTEnum.ConvMode.MAG_LIN;
			includeHeaderForDataFile = true;
			enableAutomaticIFCal = true;
			lastturnontime = DateTime.Now;
			elapsedtime = 0;
			gpibdata = new GpibData(true);
			tenMhzRefConnection = MTEnum.TenMHzReference.INT;
			hundredMhzRefConnection = MTEnum.HundredMHzReference.INT;
			suppressStatusMsg = false;
			inSendingSystemStatus = false;
			doNotSendGCSystemMsg = false;
			rfRetrace = false;

		    // The check guards the cast below. Configuration was just assigned a
		    // SystemConfiguration, so this branch runs on every construction.
		    if (Configuration is SystemConfiguration)
		    {
                SystemConfiguration systemConfiguration = (SystemConfiguration)Configuration;
		        // In simulation the external port test set is marked available, and on hardware it
		        // starts unavailable. is4Port is passed through either way.
		        if (IsSimulationMode)
		        {
                    systemConfiguration.SetIsExtPortTestAvailInternal(true, is4Port);
		        }
                else
		        {
                    systemConfiguration.SetIsExtPortTestAvailInternal(false, is4Port);
		        }
		    }
            // The instance is published here, before mobius2 is fetched and events are subscribed.
            // Code that reaches this object through SysCtrl or instance from now on sees it with
            // the data-filter setup still in progress.
            SetSysCtrl(this);
            instance = this;

            // mobius2 may be null. Most later uses check it, and ListenToMobiusEvent falls back to
            // simulation defaults when it is null.
            mobius2 = HamClass.HamFactory.GetDifClass().GetDataFilter();

            // Each model gets its own point limit, and every branch except the last also
            // subscribes to data-filter events.
            if (m_ValleNor == MTEnum.ValleNor.ArgonIV)
            {
                maxNumPoints = 3201;
                ListenToMobiusEvent(true);
            }
            else if (m_ValleNor == MTEnum.ValleNor.IronMan)
            {
                maxNumPoints = 20001;
                ListenToMobiusEvent(true);
                // Only IronMan and KittyHawk push the fake-data and phase-lock flags down to the
                // data filter. ArgonIV and Sphinx keep them only in this object.
                if (mobius2 != null)
                {
                    mobius2.UseFakeMeasData = usefakemeasdata;
                    mobius2.BypassPhaseLckCheck = bypassphaselckcheck;
                }
            }
            else if (m_ValleNor == MTEnum.ValleNor.KittyHawk)
            {
                maxNumPoints = 16001;
                ListenToMobiusEvent(true);
                if (mobius2 != null)
                {
                    mobius2.UseFakeMeasData = usefakemeasdata;
                    mobius2.BypassPhaseLckCheck = bypassphaselckcheck;
                }
            }
            else if (m_ValleNor == MTEnum.ValleNor.Sphinx)
            {
                maxNumPoints = 20001;
                ListenToMobiusEvent(true);
            }
            else // Krakatoa
            {
                // This branch covers every model not named above and never subscribes to
                // data-filter events, so lock error, calibration and display messages from mobius2
                // are not handled here.
                maxNumPoints = 25000;
            }

            // Fits a least-squares model of the five y values against the five x values, and the
            // true argument asks NMath to add an intercept. Any exception is swallowed, and lsq
            // keeps its prior value.
            try
            {
                DoubleMatrix x = new DoubleMatrix("5x1[20.0  30.0  40.0  50.0  60.0]");
                DoubleVector y = new DoubleVector("[0.446 0.601 0.786 0.928 0.950]");
                lsq = new CenterSpace.NMath.Core.DoubleLeastSquares(x, y, true);
            }
            catch { }

		    // Created last, after all other fields are set.
		    ioHandler = new Handler(this);
		}
        #endregion SystemControl Constructor

        #region USB Chip Writer and Reader Handles

        #region Properties

        /// <summary>
        /// Exposes the data filter fetched in the constructor. It may be null.
        /// </summary>
        public IMobius Mobius
        {
            get { return mobius2; }
        }

        /// <summary>
        /// Set by FTDIUSBHandShakeTest when the reversed handles pass the round trip, so other code
        /// can tell that the chips' roles are exchanged.
        /// </summary>
        public bool FTDIReaderWriterSwapped
        {
            get { return m_ftdireaderwriterSwapped; }
            set { m_ftdireaderwriterSwapped = value; }
        }
        #endregion Properties

        #region Public Method

        // Build the reader and writer handles...give them correct port id. Throw exception
        // if can't find the handles
        public bool CreateFTDIUSBReaderWriterHandles()
        {
            // The method returns true or throws. Every false assignment below is followed by a
            // throw, so a caller never receives false.
            bool success = true;
            try
            {
                // In simulation both handles are created without opening any connection.
                if (IsSimulationMode)
                {
                    m_ftdiChipWriter = new AC_MiddleTierPublic.Utilities.FTDIChipControl(AC_MiddleTierPublic.Utilities.FTDIChipIdentifier.WRITER, this);
                    m_ftdiChipReader = new AC_MiddleTierPublic.Utilities.FTDIChipControl(AC_MiddleTierPublic.Utilities.FTDIChipIdentifier.READER, this);
                }
                else
                {
                    // A separate reader object is used only to ask whether system USB UARTs exist.
                    AC_MiddleTierPublic.Utilities.FTDIChipControl reader = new AC_MiddleTierPublic.Utilities.FTDIChipControl(AC_MiddleTierPublic.Utilities.FTDIChipIdentifier.READER, this);

                    if (reader.DoSystemUSBUARTsExist())
                    {
                        // Instantiate one read and one write instance of the driver over the 120 pin.
                        m_ftdiChipWriter = new AC_MiddleTierPublic.Utilities.FTDIChipControl(AC_MiddleTierPublic.Utilities.FTDIChipIdentifier.WRITER, this);
                        // The writer is opened only to probe for the device and is closed again at
                        // once. Any status other than FT_DEVICE_NOT_FOUND counts as found.
                        FTDI.FT_STATUS status = m_ftdiChipWriter.OpenConnection(AC_MiddleTierPublic.Utilities.FTDIChipIdentifier.WRITER);
                        if (status != FTDI.FT_STATUS.FT_DEVICE_NOT_FOUND)
                        {
                            m_ftdiChipWriter.CloseConnection();
                            m_ftdiChipReader = new AC_MiddleTierPublic.Utilities.FTDIChipControl(AC_MiddleTierPublic.Utilities.FTDIChipIdentifier.READER, this);
                            // Same probe for the reader. The writer is already closed by this
                            // point.
                            status = m_ftdiChipReader.OpenConnection(AC_MiddleTierPublic.Utilities.FTDIChipIdentifier.READER);
                            if (status == FTDI.FT_STATUS.FT_DEVICE_NOT_FOUND)
                            {
                                // The reader handle is cleared before the throw so later code
                                // cannot use a handle whose device was not found. The writer
                                // handle stays set.
                                m_ftdiChipReader = null;
                                if (status != FTDI.FT_STATUS.FT_OK)
                                {
                                    MtELWrapper.WriteErrorToEventLog("Reader connection open failed");
                                }
                                throw new Exception("FTDI Device not found");
                            }
                            else
                            {
                                m_ftdiChipReader.CloseConnection();
                            }
                        }
                        else
                        {
                            // The writer is cleared, the reader is left as it was, and the method
                            // throws.
                            m_ftdiChipWriter = null;
                            if (status != FTDI.FT_STATUS.FT_OK)
                            {
                                MtELWrapper.WriteErrorToEventLog("Writer connection open failed");
                            }
                            throw new Exception("FTDI Device not found");
                        }
                    }
                    else
                    {
                        // No UARTs were found, so both handles are cleared before the throw.
                        success = false;
                        m_ftdiChipWriter = null;
                        m_ftdiChipReader = null;
                        throw new Exception("FTDI Device not found");
                    }
                }
            }
            catch (Exception)
            {
                // Rethrown unchanged, so callers see the original exception.
                success = false;
                throw;
            }
            return success;
        }

        // This will perform a handshake test on the USB chips.
        // Only in this function will we actually swap the read and writer USB driver handles if needed.
        public bool FTDIUSBHandShakeTest()
        {
            // A true result here means the tests ran without a null handle or an exception. It can
            // be true with no matching round trip, and in that case the swap flag stays unset.
            bool success = true;
            try
            {
                bool writerdeviceiswriter = false;
                // Write from writer and read from reader. If get back what wrote then these are valid
                // handles. This is the most obvious case as to what the reader and writer handles are.
                success = HandShakeTest(m_ftdiChipWriter, m_ftdiChipReader, out writerdeviceiswriter);

                // at this point there are two scenarios. 1) the FTDI devices are not configured correctly,
                // in this case, the values written and read will not match and this will return false. 2) or
                // the values might not be correct because reader and writer handles are swapped.
                if (!IsSimulationMode && (success != false && !writerdeviceiswriter))
                {
                    // Now the reader handle writes and the writer handle reads.
                    success = HandShakeTest(m_ftdiChipReader, m_ftdiChipWriter, out writerdeviceiswriter);

                    if (success && !writerdeviceiswriter)
                    {
                        // A second reverse attempt runs if the first one completed without
                        // confirming.
                        success = HandShakeTest(m_ftdiChipReader, m_ftdiChipWriter, out writerdeviceiswriter);
                    }
                    if (success)
                    {
                        // if we got to this point then we test this shiznit for real again twice to be safe
                        // only swap if handshake two additional times when swapped
                        // anyway, we found out that the writer driver handle is by testing READER of writer device.
                        if (writerdeviceiswriter)
                        {
                            // set flag to true so everyone knows what we did...
                            m_ftdireaderwriterSwapped = true;
                        }
                        // Both connections are closed whenever the reverse tests complete, whether
                        // or not the swap was confirmed. The forward path leaves them as they are.
                        m_ftdiChipWriter.CloseConnection();
                        m_ftdiChipReader.CloseConnection();

                    }
                    else
                    {
                        // this is bad, couldn't find FTDI usb devices.
                        success = false;
                    }
                }
                else if (success != false)
                {
                    // The forward test completed, so the result stays true without touching the
                    // swap flag or the connections.
                    success = true;
                }
                else
                {
                    success = false;
                }

            }
            catch (Exception)
            {
                throw;
            }
            return success;
        }

        #endregion Public Method

        #region Private Method Section

        // main handshake test function
        private bool HandShakeTest(FTDIChipControl writer, FTDIChipControl reader, out bool bWritedeviceisWrite)
        {
            // success reports only that both handles were present and no exception occurred.
            // Whether the echoes matched is reported through bWritedeviceisWrite.
            bool success = true;
            bWritedeviceisWrite = false;
            UInt32 temp = 0;
            // One buffer serves for both writing and reading, so each read overwrites the value
            // just sent.
            byte[] bout = new byte[1];
            bout[0] = 0x05;
            if (reader == null || writer == null)
            {
                success = false;
            }
            else
            {
                try
                {
                    // Each step runs only when the previous bus call returned FT_OK. Any other
                    // status ends the test with success still true and the flag false.
                    if (writer.WriteToBus(bout, 1, ref temp) == FTDI.FT_STATUS.FT_OK)
                    {
                        // Pauses CHIP_DELAY milliseconds between bus calls so the chip has time to
                        // respond.
                        Thread.Sleep(CHIP_DELAY);
                        if (reader.ReadFromBus(bout, 1, ref temp) == FTDI.FT_STATUS.FT_OK)
                        {
                            Thread.Sleep(CHIP_DELAY);
                            // Bits 2 to 4 of the byte read back are compared with the value sent.
                            // For example, a read of 0x14 gives (0x14 & 0x1C) >> 2 = 5, which
                            // matches the first value 0x05.
                            byte sourceid = (byte)((bout[0] & 0x1C) >> 2);
                            if (0x05 == sourceid)
                            {
                                // A second, different value keeps a fixed or stale byte from
                                // passing by chance. For example, 0x08 read back gives (0x08 &
                                // 0x1C) >> 2 = 2.
                                bout[0] = 0x02;

                                if (writer.WriteToBus(bout, 1, ref temp) == FTDI.FT_STATUS.FT_OK)
                                {
                                    Thread.Sleep(CHIP_DELAY);
                                    if (reader.ReadFromBus(bout, 1, ref temp) == FTDI.FT_STATUS.FT_OK)
                                    {
                                        Thread.Sleep(CHIP_DELAY);
                                        sourceid = (byte)((bout[0] & 0x1C) >> 2);
                                        if (0x02 == sourceid)
                                        {
                                            // Both round trips matched, so what writer sends is
                                            // what reader receives.
                                            bWritedeviceisWrite = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // Exceptions from the bus calls are logged and turned into a false result
                    // instead of being propagated.
                    success = false;
                    MtELWrapper.WriteErrorToEventLog(" Unable to complete the handshake test. The FTDI USB devices are not configured correctly");
                }

            }
            return success;
        }
        #endregion Private Method Section
        #endregion

        #region 2 Port Option Implementation
        /// <summary>
        /// Holds the 16-character key stored by SetTDOptionKey.
        /// </summary>
        internal string TdKey
        {
            set { tdKey = value; }
            get { return tdKey; }
        }
        #endregion 2 Port Option Implementation

        #region Properties

        /// <summary>
        /// Value given to the constructor. It is also pushed to mobius2 on IronMan and KittyHawk.
        /// </summary>
        public bool UseFakeMeasData
        {
            get { return m_UseFakeMeasData; }
        }

        public bool BypassPhaseLckCheck
        {
            get { return m_BypassPhaseLckCheck; }
        }

        /// <summary>
        /// Packs BackplaneFPGAVersion text of the form major.minor into one byte, with major in the
        /// top two bits and minor in the lower six. For example, 1.3 gives (1 &lt;&lt; 6) | 3 =
        /// 0x43. A major of 4 or more shifts past bit 7 and the cast drops it, and a minor above 63
        /// runs into the major bits.
        /// </summary>
        public void CommitBackplaneVersion()
        {
            // Set the backplane version here

            byte version = 0x00;

            try
            {
                // Exactly two dot-separated parts are required. Anything else is logged and
                // nothing is sent.
                string[] splitter = Configuration.BackplaneFPGAVersion.Split(".".ToCharArray());
                if (splitter.Length != 2)
                {
                    MtELWrapper.WriteErrorToEventLog("Error in BackP Version");
                    return;
                }

                // Convert.ToByte throws on non-numeric text or on values above 255. That
                // exception, like one from a null mobius2, is caught below and only logged.
                version = (byte)(Convert.ToByte(splitter[0]) << 6);
                version = (byte)(version | Convert.ToByte(splitter[1]));
                mobius2.BackplaneVersion = version;
            }
            catch (Exception)
            {
                MtELWrapper.WriteErrorToEventLog("Error in sending Backp version");
            }
        }

        // following method spawns an event to communicate the kitty hawk test index information
        // down in FTDI level
        public void KittyIndexChange(bool value)
        {
            // Hands the value to a worker through SpawnWorker, tagged with the Kitty Hawk info
            // port and a thread function selector.
            SpawnWorker("KTIndex", MTEnum.PortNumberEnum.KITTY_HAWK_INFO_PORT, 0, false, MTEnum.FTDIThreadFunc.ChrisKittySelect, value);
        }
        #endregion Properties

        #region Method Section

        /// <summary>
        /// Turns off time domain in every trace of every channel and commits. Where the model and
        /// mode allow, it tells the hardware, then clears the available options. Finally it raises
        /// TDOptionChangedEvent with false, whether or not a hardware call was made.
        /// </summary>
        public void DisableTimeDomainOption()
        {
            // Only traces whose time-domain object exists and is set to something other than NONE
            // are changed.
            foreach (IChannel chan in ChannelCollection)
            {
                foreach (ITrace trace in chan.TransmisionReflection.TraceCollection)
                {
                    if (trace.TimeDomain != null && trace.TimeDomain.DomainType != MTEnum.TDModeEnum.NONE)
                    {
                        trace.TimeDomain.DomainType = MTEnum.TDModeEnum.NONE;
                    }
                }
            }
            // One commit on channel A follows the loop, after all traces have been changed.
            ForceCommit(MTEnum.ChannelEnum.CHANNEL_A);

            // KittyHawk clears the options even when mobius2 is null. It casts to the KittyHawk
            // DataFilter type, so on this model mobius2 must be that type.
            if (ValleNor == MTEnum.ValleNor.KittyHawk)
            {
                if (mobius2 != null)
                {
                    ((Mobius_USB_Interface_KittyHawk.DataFilter)mobius2).DisableTimeDomainOptions();
                }
                ((AvailableOptions)Configuration.OptionsAvailable).SetAvailableOptions(0);
            }
            else if (ValleNor == MTEnum.ValleNor.Sphinx)
            {
                // On Sphinx the options are cleared only when mobius2 exists.
                if (mobius2 != null)
                {
                    mobius2.DisableTimeDomainOptions();
                    ((AvailableOptions)Configuration.OptionsAvailable).SetAvailableOptions(0);
                }
            }
            else if (SysCtrl.IsSimulationMode || !CanQueryForTimeDomainOptionStatus)
            {
                // We know the system is in simulation, there's no point
                // sending the command
                ((AvailableOptions)Configuration.OptionsAvailable).SetAvailableOptions(0);
            }
            else
            {
                // mobius2 is always non-null here, because reaching this branch needs
                // CanQueryForTimeDomainOptionStatus to be true. The sweep is stopped around the
                // disable command and restarted only if needed.
                if (mobius2 != null)
                {
                    mobius2.StopSweep();
                    mobius2.DisableTimeDomainOptions();
                    mobius2.StartSweepIfNeeded(false);
                    ((AvailableOptions)Configuration.OptionsAvailable).SetAvailableOptions(0);
                }
            }


            // Raised after the hardware and options are updated, so handlers see the final state.
            if (TDOptionChangedEvent != null)
            {
                TDOptionChangedEvent(this, new OneParamEventArg<bool>(false));
            }
        }

        /// <summary>
        /// In simulation, or when the data filter cannot report time-domain status, it returns true
        /// without storing the key. Otherwise only a 16-character key is accepted: it is stored in
        /// TdKey, the status is reset so a later GetLastReadTDOptionEnabled waits for a fresh
        /// answer, and a NIOS query is scheduled on channel 1. A key of any other length returns
        /// false, and key must not be null.
        /// </summary>
        public bool SetTDOptionKey(string key)
        {
            bool success = false;

            if (SysCtrl.IsSimulationMode)
            {
                // It's meaningless to pass the command to the mobius
                // while in simulation.
                return true;
            }

            if (!CanQueryForTimeDomainOptionStatus)
            {
                return true;
            }

            if (mobius2 != null)
            {
                if (key.Length == 16 && mobius2 != null)
                {
                    TdKey = key;
                    mobius2.TDSetKeyStatus = MTEnum.NIOSQueryStatus.NOT_ARRIVED; // Command needs to be scheduled before we can retrieve the time domain option keystroke.
                    niosQueryBit.SetOn(UShortBitFieldClass.Flag.bit3);      // We still need the NIOS query to poll for the key status.
                    Ch1Action.ActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.GetNIOSQuery);
                    // Called after the key, the query bit and the action flag are all set.
                    Ch1Action.SettingChanges();
                    success = true;
                }
            }
            return success;
        }

        /// <summary>
        /// False when mobius2 is null, so any branch that needs this property to be true can use
        /// mobius2 directly.
        /// </summary>
        public bool CanQueryForTimeDomainOptionStatus
        {
            get
            {
                return (mobius2 != null && mobius2.CanQueryForTimeDomainOptionStatus);
            }
        }

        /// <summary>
        /// In simulation, or when status cannot be queried, it marks the option available and
        /// returns true. Otherwise it waits up to 10000 ms for the key status to leave NOT_ARRIVED,
        /// checking about every millisecond, then reads TimeDomainEnabled whether the answer came
        /// or the wait timed out. It adds the option when it is newly enabled and raises
        /// TDOptionChangedEvent when the result differs from the state read on entry.
        /// </summary>
        public bool GetLastReadTDOptionEnabled()
        {
            MTEnum.NIOSQueryStatus status = MTEnum.NIOSQueryStatus.ARRIVED_BAD_RESULT;
            bool tdOptionEnabled = false;

            // State on entry, compared at the end to decide whether to raise the event.
            bool currentTDAvail = Configuration.OptionsAvailable.TimeDomain_002;

            if (SysCtrl.IsSimulationMode || !CanQueryForTimeDomainOptionStatus)
            { 
                // This is the default ends up being overwritten by a call from the 3rd party GUI  7/30/2008
                ((AvailableOptions)Configuration.OptionsAvailable).SetAvailableOptions(MTEnum.SystemOptionBitMask.TIME_DOMAIN_002);
                tdOptionEnabled = true;
            }
            else
            {
                try
                {
                    m_stopwatch.Restart();

                    if (mobius2 != null)
                    {
                        status = mobius2.TDSetKeyStatus;
                        // A NOT_VALID_REQUEST status throws at once instead of waiting.
                        if (status == MTEnum.NIOSQueryStatus.NOT_VALID_REQUEST)
                        {
                            throw new VNAArgumentException(ExceptionEnum.VNASystemException, "Need to read flag before accessing it.", "Not Available");
                        }
                        // If the status changes after 250 ms, the loop ends then. If it stays
                        // NOT_ARRIVED, the loop ends once the stopwatch passes 10000 ms.
                        while (status == MTEnum.NIOSQueryStatus.NOT_ARRIVED && (10000 > m_stopwatch.ElapsedMilliseconds)) // Changed to 10,000 from 100.
                        {
                            status = mobius2.TDSetKeyStatus;
                            if (status == MTEnum.NIOSQueryStatus.NOT_ARRIVED)
                            {
                                Thread.Sleep(1);
                            }
                        }
                        tdOptionEnabled = mobius2.TimeDomainEnabled;
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions go to the caller, skipping the option update and the event below.
                    throw ex;
                }
            }

            // This only adds the option. A false result raises the event below but never removes
            // the option here.
            if (tdOptionEnabled && !currentTDAvail)
            {
                ((AvailableOptions)Configuration.OptionsAvailable).SetAvailableOptions(MTEnum.SystemOptionBitMask.TIME_DOMAIN_002);
            }

            // Raise an event if the status has changed
            if (tdOptionEnabled != currentTDAvail) // TDOptionEnabled changed
            {
                if (TDOptionChangedEvent != null)
                {
                    TDOptionChangedEvent(this, new OneParamEventArg<bool>(tdOptionEnabled));
                }
            }
            m_stopwatch.Stop();
            return tdOptionEnabled;
        }

        /// <summary>
        /// Method will determine the 2G option if a fast enough firmware version is present
        /// </summary>
        /// <returns>true if immediate 2G option is available, otherwise false</returns>
        bool MollyFrequencyOptionsAvailable()
        {
            // Reads the firmware version word and checks it against a minimum, plus a ceiling when
            // major is 1. It returns false when no version can be read. Callers check mobius2
            // first, because this method uses it directly.
            int data = 0, minor = 0, update = 0,
                major, updateExp, updateRef = 0x01110000, updateShift, updateSection;
            bool result = mobius2.GetVersionNumbers(ref data, ref minor, ref update);
            if (result)
            {
                // The unchecked cast lets the mask be written as an int. The arithmetic shift
                // carries the sign bit down, so a top byte of 0x80 or more gives a negative major,
                // and the second minimum then applies.
                major = ((data & unchecked((int)0xFF000000)) >> 24);
                if (major == 1)
                {
                    updateExp = 0x0101C006;
                }
                else
                {
                    updateExp = 0x0210C02E;
                }
                // Rotate the lower 16 bits two places to the left, so the
                // top two bits of that word end up at the bottom.
                updateShift = ((data & 0x3FFF) << 2);
                updateSection = ((data & 0xC000) >> 14);
                // For example, a low word of 0xC001 becomes (0x0001 << 2) + 3 = 0x0007, and the
                // upper 16 bits are kept as they are. All three values get the same rotation, so
                // the comparison below is made on like terms.
                data = (data & ~0xFFFF) + updateShift + updateSection;

                updateShift = ((updateExp & 0x3FFF) << 2);
                updateSection = ((updateExp & 0xC000) >> 14);
                updateExp = (updateExp & ~0xFFFF) + updateShift + updateSection;

                updateShift = ((updateRef & 0x3FFF) << 2);
                updateSection = ((updateRef & 0xC000) >> 14);
                updateRef = (updateRef & ~0xFFFF) + updateShift + updateSection;

                // This is a signed comparison of the rotated words: the upper 16 bits decide
                // first, then the rotated low word.
                result = data >= updateExp;

                if (major == 1)
                {
                    // For major 1 the version must also be below the rotated updateRef.
                    result &= (data < updateRef);
                }
                return result;
            }
            else
            {
                // If no revision uploaded, can't be too sure.
                return false;
            }
        }

        /// <summary>
        /// Passes the option byte to the hardware only when mobius2 exists and the value is in the
        /// model's allowed set, and IronMan also needs the firmware check to pass. Values outside
        /// the set, and all other models, are ignored without error. The byte is cast straight to
        /// FreqEnum, so its number must match the enum value.
        /// </summary>
        public void SetFrequencyOption(byte option)
        {
            if (mobius2 != null)
            {
                MTEnum.FreqEnum freqOption = (MTEnum.FreqEnum)option;
                if (ValleNor == MTEnum.ValleNor.IronMan)
                {
                    if (MollyFrequencyOptionsAvailable())
                    {
                        switch (freqOption)
                        {
                            case MTEnum.FreqEnum.FREQ_0_to_4:
                            case MTEnum.FreqEnum.all_3sweeps_log:
                            case MTEnum.FreqEnum.all_3sweeps_linear_log_linear:
                                mobius2.FrequencyOption = option;
                                break;
                            default:
                                break;
                        }
                    }
                }
                else if (ValleNor == MTEnum.ValleNor.KittyHawk)
                {
                    switch (freqOption)
                    {
                        case MTEnum.FreqEnum.FREQ_4_to_8:
                        case MTEnum.FreqEnum.FREQ_0_to_4:
                        case MTEnum.FreqEnum.FREQ_14:
                        case MTEnum.FreqEnum.FREQ_20:
                        case MTEnum.FreqEnum.FREQ_30:
                        case MTEnum.FreqEnum.FREQ_40:
                            mobius2.FrequencyOption = option;
                            break;
                        // Listed only to make plain that this option is rejected on KittyHawk.
                        case MTEnum.FreqEnum.all_3sweeps_linear_log_linear:
                        default:
                            break;
                    }
                }
                else if (ValleNor == MTEnum.ValleNor.Sphinx)
                {
                    switch (freqOption)
                    {
                        case MTEnum.FreqEnum.FREQ_0_to_6:
                        case MTEnum.FreqEnum.FREQ_0_to_4:
                            mobius2.FrequencyOption = option;
                            break;
                        default:
                            break;
                    }
                }
            }
        }
        #endregion Method Section
	
        #region Private methods

        // call this function to subscribe or unsubscribe to course lock error event
        internal void ListenToMobiusEvent(bool subscribe)
        {
            // Subscribing attaches one lock error handler, chosen by IsExternalPortsTestSetOn,
            // plus the calibration and display handlers, then reads the time-domain and frequency
            // options from the hardware. Unsubscribing removes the same handlers, so
            // IsExternalPortsTestSetOn must hold the same value at both calls or the subscribed
            // lock handler stays attached. Each subscribe call adds another copy of every handler.
            if (mobius2 != null)
            {
                if (subscribe)
                {
                    if (Configuration.IsExternalPortsTestSetOn == false)
                    {
                        mobius2.LockErrorEvent += new EventHandler<OneParamEventArg<IVesuviusLockedError>>(mobius2_LockErrorEvent);
                    }
                    else
                    {
                        mobius2.LockErrorEvent4p += new EventHandler<TwoParamEventArgs<IVesuviusLockedError, uint>>(mobius2_LockErrorEvent4p);
                    }
                    mobius2.HardwareCalEvent += new EventHandler<ThreeParamEventArgs<DspConst.START_FUNCTION, MTEnum.NIOSQueryStatus, MTEnum.CalStatus>>(mobius2_HardwareCalEvent);
                    mobius2.DisplayStatusEvent += new EventHandler<TwoParamEventArgs<string, MTEnum.DisplayInfoType>>(mobius2_DisplayStatusEvent);
                    bool tdOption = mobius2.TimeDomainEnabled;
                    // Preempt the TIME_DOMAIN_002_AVAILABLE event from firing before any clients can register.
                    if (tdOption)
                    {
                        ((AvailableOptions)Configuration.OptionsAvailable).SetAvailableOptions(MTEnum.SystemOptionBitMask.TIME_DOMAIN_002);
                    }
                    // Get the frequency options if we can.
                    if (ValleNor == MTEnum.ValleNor.IronMan)
                    {
                        // Check the option if a fast enough version of firmware is uploaded.
                        if (MollyFrequencyOptionsAvailable())
                        {
                            // If the firmware check fails, SystemFreqOption is left unchanged. An
                            // out-of-set value read back falls back to all_3sweeps_log.
                            MTEnum.FreqEnum freqOption = (MTEnum.FreqEnum)mobius2.FrequencyOption;
                            switch (freqOption)
                            {
                                case MTEnum.FreqEnum.FREQ_0_to_4:
                                case MTEnum.FreqEnum.all_3sweeps_log:
                                case MTEnum.FreqEnum.all_3sweeps_linear_log_linear:
                                    SystemFreqOption = freqOption;
                                    break;
                                default:
                                    SystemFreqOption = MTEnum.FreqEnum.all_3sweeps_log;
                                    break;
                            }
						}
                    }
                    else if (ValleNor == MTEnum.ValleNor.KittyHawk)
                    {
                        // Any value outside the six KittyHawk options, including
                        // all_3sweeps_linear_log_linear, falls back to FREQ_40.
                        MTEnum.FreqEnum freqOption = (MTEnum.FreqEnum)mobius2.FrequencyOption;

                        switch (freqOption)
                        {
                            case MTEnum.FreqEnum.FREQ_4_to_8:
                            case MTEnum.FreqEnum.FREQ_0_to_4:
                            case MTEnum.FreqEnum.FREQ_14:
                            case MTEnum.FreqEnum.FREQ_20:
                            case MTEnum.FreqEnum.FREQ_30:
                            case MTEnum.FreqEnum.FREQ_40:
                                SystemFreqOption = freqOption;
                                break;
                            case MTEnum.FreqEnum.all_3sweeps_linear_log_linear:
                            default:
                                SystemFreqOption = MTEnum.FreqEnum.FREQ_40;
                                break;
                        }
                         
                    }
                    else if (ValleNor == MTEnum.ValleNor.Sphinx)
                    {
                        // Any value other than these two falls back to FREQ_0_to_6.
                        MTEnum.FreqEnum freqOption = (MTEnum.FreqEnum)mobius2.FrequencyOption;
                        if (freqOption == MTEnum.FreqEnum.FREQ_0_to_6 ||
                               freqOption == MTEnum.FreqEnum.FREQ_0_to_4)
                        {
                            SystemFreqOption = freqOption;
                        }
                        else
                        {
                            SystemFreqOption = MTEnum.FreqEnum.FREQ_0_to_6;
                        }
                    }
                }
                else
                {
                    if (Configuration.IsExternalPortsTestSetOn == false)
                    {
                        // A new delegate for the same method and target removes the earlier one,
                        // because delegates compare by method and target.
                        mobius2.LockErrorEvent -= new EventHandler<OneParamEventArg<IVesuviusLockedError>>(mobius2_LockErrorEvent);
                    }
                    else
                    {
                        mobius2.LockErrorEvent4p -= new EventHandler<TwoParamEventArgs<IVesuviusLockedError, uint>>(mobius2_LockErrorEvent4p);
                    }
                    mobius2.HardwareCalEvent -= new EventHandler<ThreeParamEventArgs<DspConst.START_FUNCTION, MTEnum.NIOSQueryStatus, MTEnum.CalStatus>>(mobius2_HardwareCalEvent);
                    mobius2.DisplayStatusEvent -= new EventHandler<TwoParamEventArgs<string, MTEnum.DisplayInfoType>>(mobius2_DisplayStatusEvent);
                }
            }
            else if (IsSimulationMode)
            {
                // With no data filter in simulation, Sphinx gets FREQ_0_to_6 and the time-domain
                // option is made available. With no data filter on hardware, nothing is set.
                if (ValleNor == MTEnum.ValleNor.Sphinx)
                {
                    SystemFreqOption = MTEnum.FreqEnum.FREQ_0_to_6;
                }
                //  If this was handled by the simulator, we'd know that we can't sweep low, for example.
                //  Therefore, we start up with everything available even in simulation.
                ((AvailableOptions)Configuration.OptionsAvailable).SetAvailableOptions(MTEnum.SystemOptionBitMask.TIME_DOMAIN_002);
            }
        }

        private void mobius2_DisplayStatusEvent(object sender, TwoParamEventArgs<string, MTEnum.DisplayInfoType> e)
        {
            // Forwards the message text and its type to clients unchanged.
            InformClientOfDisplayMessage(e.Arg1, e.Arg2);
        }

    
        private void mobius2_HardwareCalEvent(object sender, ThreeParamEventArgs<DspConst.START_FUNCTION, MTEnum.NIOSQueryStatus, MTEnum.CalStatus> e)
        {
            // Arg1 is the command that finished and Arg3 is its status. Commands not listed here
            // are ignored.
            switch (e.Arg1)
            {
                case DspConst.START_FUNCTION.MFLIBCMD_GET_SYSTEM_SELFTEST_STATUS:
                case DspConst.START_FUNCTION.MFLIBCMD_GET_FRONT_PANEL_SELFTEST_STATUS:
                    // Only IronMan re-enables the front panel, returns to IDLE and signals
                    // SelfTestCompleteEvent before the result is reported. Every model then gets
                    // the final result.
                    if (m_ValleNor == MTEnum.ValleNor.IronMan)
                    {
                        SysCtrl.DisableFrontPanel(false); // if it is a self test event, let's reenable
                        SystemState = MTEnum.SystemStateEnum.IDLE;
                        ((SelfTest)Diagnostics.SelfTest).SelfTestCompleteEvent.Set();
                        ((SelfTest)Diagnostics.SelfTest).HandlePostSelfTestBehavior();
                    }
                    ((SelfTest)Diagnostics.SelfTest).InformFinalTestResult(e.Arg3);
                    break;
                case DspConst.START_FUNCTION.MFLIBCMD_CAL_AT_THIS_RF:
                case DspConst.START_FUNCTION.MFLIBCMD_REQUEST_CAL_STATUS:
                    // Not-started and running states go out as plain calibration status, and
                    // complete and failed go through the hardware calibration status event.
                    // Stopped, aborted, low output power and any other states are dropped.
                    switch (e.Arg3)
                    {
                        case MTEnum.CalStatus.CalStatus_NotStarted:
                        case MTEnum.CalStatus.CalStatus_Running:
                            DisplayInfoUtil.SendCalStatusEvent(e.Arg3);
                            break;
                        case MTEnum.CalStatus.CalStatus_Complete:
                        case MTEnum.CalStatus.CalStatus_Failed:
                            DisplayInfoUtil.SendHardwareCalStatusEvent(e.Arg3);
                            break;
                        case MTEnum.CalStatus.CalStatus_Stopped:
                        case MTEnum.CalStatus.CalStatus_Aborted:
                        case MTEnum.CalStatus.CalStatus_OutPowerLow:
                        default:
                            break;
                    }
                break;
            }
        }
        #endregion Private methods
	}
	#endregion SystemControl Class
}
