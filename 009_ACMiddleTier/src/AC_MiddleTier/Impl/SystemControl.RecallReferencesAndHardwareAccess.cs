/*
 * Handles a group of system-level instrument operations. It restores saved channel setups, selects
 * the 10 MHz and 100 MHz frequency references, reads the backplane FPGA version, autoscales
 * traces, runs GPIB pass-through over DSP channel 16, asks the NIOS for temperature and
 * trigger-ready status, writes serial numbers and arms a deferred firmware upgrade. Most setters
 * do not touch hardware directly: they store a value, raise an action flag on an action object,
 * and call SettingChanges so the action class sends the matching message. NIOS queries come in
 * pairs: a Read method resets the status in mobius2 and queues the query, then the matching
 * GetLast method polls that status for up to one second. Both polling methods share the
 * m_stopwatch field.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTier.Impl.HardwareAbstraction;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic.VNAException;
using RalleRa;
using AC_IntCommonInterfaces;
using System.Threading;
using Mobius_USB_Interface_Krakatoa;
using Mobius_USB_Interface;
using BrireZo;
using System.Diagnostics;

namespace AC_MiddleTier.Impl 
{
    internal partial class SystemControl : MTSerializable, ISystemControl, ISerializable
    {
        /// <summary>
        /// Marks a single-channel recall, then loads the front-panel and calibration setup from
        /// pathName under the serialization path into one channel.
        /// </summary>
        internal void RecallSingleChannelSetupAndCal(ChannelEnum chanNum, string pathName)
        {
            try
            {
                SetInRecallStateTrue(RecallType.SingleChannel);
                // chanNum is cast to int and used directly as the index into ChannelCollection, so
                // the enum value must match that channel's position in the collection.
                SerializerDeserializerFilesHandler.DeserializeSingleChannelFrontPanelAndCalSetup(this.SystemPath.SerializationPath, pathName, ChannelCollection[(int)chanNum], this);
                // On Solo2 and Polaris2 the channel is serialized again right after it is loaded;
                // other models skip this step.
                if (m_ValleNor == ValleNor.Solo2 || m_ValleNor == ValleNor.Polaris2)
                {
                    SerializeSingleChannel(chanNum);
                }
            }
            catch (VNASystemException vnaVNASysErr)
            {
                    // Only invalid-file-format and invalid-configuration errors reach the caller.
                    // Any other VNASystemException is absorbed here, and the finally block still
                    // runs as if the recall had ended normally.
                    if (vnaVNASysErr.ErrorCode == ExceptionEnum.InvalidFileFormatException || 
                        vnaVNASysErr.ErrorCode == ExceptionEnum.InvalidConfigurationException)
                   {
                       throw vnaVNASysErr;
                   }
            }
            catch (Exception excp)
            {
                throw excp;
            }
            finally
            {
                // Runs on success and on every failure path: it clears the recall flag, returns to
                // MainMenu and raises RecallRequestedEventHandle with the recalled channel, so
                // listeners always hear about the recall's end.
                inRecallState = false;
                ChangeActiveMenu("MainMenu");
                if (RecallRequestedEventHandle != null)
                    RecallRequestedEventHandle(this, new OneParamEventArg<ChannelEnum>(chanNum));
            }
        }

        /// <summary>
        /// Reloads power calibration data into the DSP config of the channel chosen by
        /// ActionClass.StartFunction.DSPChannel. The cast to DspConfig assumes that channel's
        /// Config is that concrete type; any failure, including a bad cast, ends in the silent
        /// return below.
        /// </summary>
        public void UpdateDspConfigVariables()
        {
            try
            {
                DspConfig dspCh1Config = (DspConfig)HamClass.DspChannelCollection.GetChannel((int)ActionClass.StartFunction.DSPChannel).Config;
                dspCh1Config.LoadPowerCalData();
            }
            catch (System.Exception)
            {
                return; //'Don't report that there is a failure to the user.  This is just a fail safe load since we likely already have this data
            }
        }

        /// <summary>
        /// Recalls front-panel and calibration setup for every channel from pathName.
        /// CreateLastSetupZipFiles runs only if deserialization did not throw. The event carries
        /// ChannelEnum.Unspecified because no single channel was recalled.
        /// </summary>
        public void RecallAllChannelSetupAndCal(string pathName)
        {
            try
            {
                SetInRecallStateTrue(RecallType.FullSystem);
                SerializerDeserializerFilesHandler.DeserializeAllChannelsFrontPanelAndCalSetup(this.SystemPath.SerializationPath, pathName,false,this);
                CreateLastSetupZipFiles(false);
            }
            catch (VNASystemException vnaVNASysErr)
            {
                throw vnaVNASysErr;
            }
            catch (Exception excp)
            {
                throw excp;
            }
            finally
            {
                inRecallState = false;
                ChangeActiveMenu("MainMenu");
                if (RecallRequestedEventHandle != null)
                    RecallRequestedEventHandle(this, new OneParamEventArg<ChannelEnum>(ChannelEnum.Unspecified));
            }
        }

        /// <summary>
        /// Same flow as RecallAllChannelSetupAndCal, except that it calls the front-panel-only
        /// deserializer, so calibration data is not restored from the file.
        /// </summary>
        public void RecallAllChannelSetup(string pathName) 
        { 
            try
            {
                SetInRecallStateTrue(RecallType.FullSystem);
                SerializerDeserializerFilesHandler.DeserializeAllChannelsFrontPanelSetup(this.SystemPath.SerializationPath, pathName,false,this);
                CreateLastSetupZipFiles(false);
            }
            catch (VNASystemException vnaVNASysErr)
            {
                throw vnaVNASysErr;
            }
            catch (Exception excp)
            {
                throw excp;
            }
            finally
            {
                inRecallState = false;
                ChangeActiveMenu("MainMenu");
                if (RecallRequestedEventHandle != null)
                    RecallRequestedEventHandle(this, new OneParamEventArg<ChannelEnum>(ChannelEnum.Unspecified));
            }
        }

        /// <summary>
        /// Callers can read this publicly, but only this assembly can replace it.
        /// </summary>
        public IFactoryCal FactoryCal
        {
            get { return factoryCal; }
            internal set { factoryCal = value; }

        }

        /// <summary>
        /// Exposes the same gpibdata field that the pass-through methods use directly;
        /// ValidatePassThruAddress reads the address through this property.
        /// </summary>
        public IGpibData gpibData
        {
            get { return gpibdata; }
            internal set { gpibdata = value; }
        }

        /// <summary>
        /// The getter returns the cached selection. The setter only stores the value and raises
        /// TenMHzReferenceConnectedEvent with it; the hardware change is queued separately by
        /// SetTenMHzReference.
        /// </summary>
        public TenMHzReference TenMHzRefConnection
        {
            get {return tenMhzRefConnection;}

            // 062805 - changed this so we don't write to USB until we confirm that we can write
            //          in SetTenMHzReference.
            //
            internal set
            {
                tenMhzRefConnection = value;

                if (TenMHzReferenceConnectedEvent != null) 
                    TenMHzReferenceConnectedEvent(this, new OneParamEventArg<TenMHzReference>(tenMhzRefConnection));
            }
        }

        /// <summary>
        /// Takes effect only on Solo, Polaris1, Solo2 and Polaris2; on any other model the call
        /// does nothing. The property is assigned, which raises its event, before the DSP flag is
        /// set and SettingChanges is called. Any exception is replaced by a GeneralException
        /// carrying a fixed message.
        /// </summary>
        public void SetTenMHzReference(TenMHzReference type)
        {
            try
            {
                if (m_ValleNor == ValleNor.Solo || m_ValleNor == ValleNor.Polaris1  || m_ValleNor == ValleNor.Solo2 || m_ValleNor == ValleNor.Polaris2)
                {
                    TenMHzRefConnection = type;
                    ActionClass.ActionFlag.SetOn(ActionBitField.Flag.DSPSetTenMHzReference); 
                    ActionClass.SettingChanges();
                }
            }
            catch (Exception)
            {
                throw new VNASystemException(ExceptionEnum.GeneralException,
                    "Exception caught when trying to setTenMHzReference.", "Exception occurs.");
            }
        }


        public HundredMHzReference HundredMHzRefConnection
        {
            get { return hundredMhzRefConnection; }

            // 062805 - changed this so we don't write to USB until we confirm that we can write
            //          in SetHundredMHzReference.
            internal set
            {
                hundredMhzRefConnection = value;

                if (HundredMHzReferenceConnectedEvent != null)
                    HundredMHzReferenceConnectedEvent(this, new OneParamEventArg<HundredMHzReference>(hundredMhzRefConnection));
            }
        }

        /// <summary>
        /// On Solo and Polaris1 it reads the backplane status byte, refuses External when bit 0 is
        /// clear, stores the choice, and writes the frequency-reference byte to the FTDI writer
        /// before queuing the DSP message. On Solo2 and Polaris2 it casts the value to
        /// TenMHzReference and delegates to SetTenMHzReference. Other models do nothing.
        /// </summary>
        public void SetHundredMHzReference(HundredMHzReference type)
        {
            try
            {

                uint numRead = 0;
                byte[] buffer = new byte[1];
                byte REF_CONNECTED = 1;
                uint numGPIORead = 0;
                byte[] GPIOread = new byte[1];

                if (SysCtrl.ValleNor == ValleNor.Solo || SysCtrl.ValleNor == ValleNor.Polaris1)
                {
                    // One byte is read from the FTDI reader chip; numRead reports how many bytes
                    // actually arrived.
                    m_ftdiChipReader.ReadFromBus(buffer, 1, ref numRead);

                    System.Threading.Thread.Sleep(CHIP_DELAY);

                    // External is rejected only when exactly one byte was read and bit 0 is clear.
                    // For example, 0x06 rejects External and 0x07 accepts it. If numRead is not 1,
                    // the check is skipped and the switch goes ahead.
                    if (type == HundredMHzReference.External && 1 == numRead && (buffer[0] & REF_CONNECTED) == 0)
                    {
                        // The event carries the current, unchanged hundredMhzRefConnection, so
                        // listeners see that the selection stayed where it was before the
                        // exception is thrown.
                        if (HundredMHzReferenceConnectedEvent != null)
                            HundredMHzReferenceConnectedEvent(this, new OneParamEventArg<HundredMHzReference>(hundredMhzRefConnection));
                        
                        throw new VNASystemException(ExceptionEnum.HundrenedMHzRefFailNotConnected,
                            "External Reference not detected", "External Reference");
                    }
                    // The property setter stores the new value and raises
                    // HundredMHzReferenceConnectedEvent before any bus write happens.
                    HundredMHzRefConnection = type;
                    // Change the saved data
                    if (m_ftdiChipWriter != null)
                    {
                        if (type == HundredMHzReference.External)
                        {
                            // The writer's FrequencyReference field is 0 for External and 128 for
                            // Internal; these values go into the byte built by GetWriteData below.
                            m_ftdiChipWriter.FTDIchipwritedata.FrequencyReference = 0;
                        }
                        else if (type == HundredMHzReference.Internal)
                        {
                            m_ftdiChipWriter.FTDIchipwritedata.FrequencyReference = 128;
                        }
                    }

                    // The byte sent to the bus is built from the writer's data only after
                    // FrequencyReference has been updated, so the write carries the new selection.
                    GPIOread = m_ftdiChipWriter.FTDIchipwritedata.GetWriteData(0, false);

                    // Write the data to the jtag port on Solo I's
                    m_ftdiChipWriter.WriteToBus( GPIOread, 1,
                                        ref numGPIORead);

                    ActionClass.ActionFlag.SetOn(ActionBitField.Flag.DSPSetHundredMHzReference);
                    ActionClass.SettingChanges();
                }
                else if(SysCtrl.ValleNor == ValleNor.Solo2 || SysCtrl.ValleNor == ValleNor.Polaris2)
                {
                    //for Solo II, refer to appendix M
                    //in Krakatoa, 10 MHz ref is always routed around sythesizer which will take external 10MHz
                    //if Ext Ref is at 100MHz, disable internal 10 MHz osc and supply 10 MHz from ext.
                    //in lieu of 10MHz detection (5MHz detection not used on Solo II), we can not sense connection but can tell when switching back to Int Ref
                    SetTenMHzReference((TenMHzReference)type);
                }
            }
            catch (VNASystemException vna) {
                // VNASystemException, including the not-connected error thrown above, passes
                // through unchanged. Every other exception becomes a GeneralException.
                throw vna;
            }
            catch (Exception)
            {
                throw new VNASystemException(ExceptionEnum.GeneralException,
                    "Exception caught when trying to setHundredMHzReference.", "Exception occurs.");
            }
        }

        /// <summary>
        /// Maps version codes 1 to 7 to the strings "1.01" through "1.07". Any other code,
        /// including 0, gives "1.000". For example, 5 gives "1.05" and 9 gives "1.000".
        /// </summary>
        public void GetVersionString( byte versionNum, out string versionString)
        {
            versionString = string.Empty;
            byte vNum = versionNum;

            switch(vNum)
            {
                case 0x1:
                    versionString = "1.01";
                    break;
                case 0x2:
                    versionString = "1.02";
                    break;
                case 0x3:
                    versionString = "1.03"; 
                    break;
                case 0x4:
                    versionString = "1.04"; 
                    break;
                case 0x5:
                    versionString = "1.05"; 
                    break;
                case 0x6:
                    versionString = "1.06"; 
                    break;
                case 0x7:
                    versionString = "1.07";
                    break;
                default: 
                    versionString = "1.000"; 
                    break;         
            }   
        }

        /// <summary>
        /// Reads the backplane FPGA version from the status byte and stores the formatted string in
        /// Configuration.BackplaneFPGAVersion.
        /// </summary>
        public void GetBackPlaneFPGAVersionNumber()
        {
            uint numWritten = 0;
            byte[] buffer = new byte[1];
            byte readVal = 0;
            string version = string.Empty;

            try
            {

                // 1U units and Polaris2 get "0.00" without any bus read.
                if (SysConfig.IsKitty1U || ValleNor == ValleNor.Polaris2)
                {
                    Configuration.BackplaneFPGAVersion = "0.00";
                    return;
                }

                m_ftdiChipReader.ReadFromBus(buffer, 1, ref numWritten);

                System.Threading.Thread.Sleep(CHIP_DELAY); // Delay for 50 milliseconds.

                // Shifting right by 5 keeps only the top three bits, so readVal is always between
                // 0 and 7. For example, 0xA3 (1010 0011) gives 5, which becomes "1.05"; 0x1F gives
                // 0, which becomes "1.000".
                readVal = (byte)(buffer[0] >> 5);

                GetVersionString(readVal, out version);
                Configuration.BackplaneFPGAVersion = version;

            }
            catch (Exception)
            {
                // A failed read is logged and rethrown, and Configuration.BackplaneFPGAVersion
                // keeps its previous value.
                EventLog.WriteErrorFromSource(ManagedEventLog.LogSources.LogSrcMT, " Unable to read from the USB readerchip");
                GetVersionString (readVal, out version);
                throw;
            }
        }

        public bool IsExitingApp
        {
            get { return isExitingApp; }
            internal set { isExitingApp = true; }
        }


        public void AutoScaleActiveChannel()
        {
            // Scales only the collection's active channel, whether or not it is displayed, and
            // takes no SystemLock, unlike AutoScaleAllChannels.
            AutoScaleSingleChannel(channelCollection.ActiveChannel);
        }

        public void AutoScaleAllChannels()
        {
            // AutoScale should be blocked once the recall signal has been sent
            //and before the instrument has been completely recalled.
            try
            {
                // Waits at most one second for SystemLock. If the lock is not obtained, the
                // LockTimeoutException below is written to the console and no channel is scaled.
                using (AC_MiddleTierPublic.Utilities.TimedLock.Lock(SystemLock, TimeSpan.FromSeconds(1)))
                {

                    // break so that an autoscale isn't performed while preset is in progress
                    foreach (IChannel channel in this.ChannelCollection)
                    {
                        // IsPresetPending is checked again before each channel, so a preset that
                        // starts mid-loop stops the remaining channels, while channels already
                        // scaled keep their new scale.
                        if (IsPresetPending)
                            break;
                        // Only channels with IsDisplay set are scaled; hidden channels are left
                        // alone.
                        if (channel.IsDisplay)
                        {
                            AutoScaleSingleChannel(channel);
                        }
                    }
                }
            }
            catch(LockTimeoutException ex)
            {
                Console.WriteLine("LockTimeoutException: " + ex.Message);
            }
        }

        /// <summary>
        /// The getter returns the cached field and does not query the hardware. The setter stores
        /// the value and then sends it straight to DSP channel 16 through GenChannelConfig, instead
        /// of going through an action flag.
        /// </summary>
        public bool AutoIfNormalization
        {
            get
            {
                return this.autoIfNormalization;
            }

            set
            {
                autoIfNormalization = value;

                IDspChannelCollection dspChannelCollection = HamClass.DspChannelCollection;
                IDspChannel dspGenChannel = dspChannelCollection.GetChannel(16);

                DspConst.GEN_CHANNEL_CONFIG genConfig;

                // A new config is built on every set, so every field except AutoIfNormalization
                // keeps the default it has after construction.
                genConfig = new DspConst.GEN_CHANNEL_CONFIG();
                genConfig.AutoIfNormalization = value;

                dspGenChannel.Config.GenChannelConfig(genConfig);
            }
        }

        public void TriggerIfNormalization()
        {
            // Uses the active application action object of the first entry in ChannelActionsList,
            // not the ActionClass used by the other setters.
            ActionClass.IIActionClass actionClass = ActionsCollection.Instance.ChannelActionsList[0].ActiveAppActionObj;
            actionClass.ActionFlag.SetOn(ActionBitField.Flag.DSPTriggerIfNormalization);
            actionClass.SettingChanges();
        }

        /// <summary>
        /// Accepts GPIB addresses 1 through 31 inclusive. For example, 0 and 32 give Fail, and 1
        /// and 31 give Success.
        /// </summary>
        internal SuccessFailStatus ValidatePassThruAddress()
        {
            SuccessFailStatus successStatus = SuccessFailStatus.Success;

            if ((gpibData.GpibAddress < 1) || (gpibData.GpibAddress > 31))
            {
                successStatus = SuccessFailStatus.Fail;
            }

            return successStatus;
        }

        /// <summary>
        /// Reads a reply from the GPIB device at gpibData.GpibAddress through the DSP. In
        /// simulation mode it returns Success without touching hardware or ResponseString. If
        /// QueryDSPAllow is false, it returns Fail.
        /// </summary>
        public SuccessFailStatus PassThruRead(uint size)
        {
            SuccessFailStatus successStatus = SuccessFailStatus.Fail;

            try
            {
                //validate address
                successStatus = ValidatePassThruAddress();

                if (successStatus == SuccessFailStatus.Success)
                {
                    if (IsSimulationMode)
                    {
                        return SuccessFailStatus.Success;
                    }

                    if (QueryDSPAllow)
                    {
                        // ResponseString is cleared before the query, so a status other than
                        // WAIT_FOR_DATA leaves it empty instead of holding an earlier reply.
                        gpibdata.ResponseString = "";

                        IDspChannelCollection dspChannelCollection = HamClass.DspChannelCollection;
                        IDspChannel dspChannel = dspChannelCollection.GetChannel(16);
                        // Measurement on channel 16 is stopped for the pass-through and restarted
                        // at the end of this block. An exception in between still restarts it.
                        dspChannel.Execute.Stop(DspConst.STOP_FUNCTION.STOP_ONLY); //by sync read
                        try
                        {

                        DspConst.PASS_THROUGH_CONFIG passConfig = new DspConst.PASS_THROUGH_CONFIG();
                        passConfig.attr = new DspConst.PASS_THROUGH_ATTRIBUTES();
                        passConfig.attr.GPIB_addr = (uint)gpibdata.GpibAddress;
                        // The receive buffer holds NIOS_READ_TIMEOUT_TD_OPTION elements, which
                        // caps how many characters can be returned.
                        passConfig.ascii_data = new uint[NIOS_READ_TIMEOUT_TD_OPTION];

                        DspConst.STATUS_TYPE status;

                        // Only Solo sends the receive request; on other models the stop and
                        // restart of channel 16 still happen, but no reply is read.
                        if (SysCtrl.ValleNor == ValleNor.Solo)
                        {
                            status = dspChannel.Query.GetPassThroughMode(DspConst.PASS_THROUGH_ENUM.RECEIVE_MESSAGE, ref passConfig, size);

                            // WAIT_FOR_DATA counts as a successful read and BAD_DATA as a failure.
                            if (status == DspConst.STATUS_TYPE.WAIT_FOR_DATA)
                            {
                                successStatus = SuccessFailStatus.Success;

                                int i;
                                string responseString = "";

                                // Each uint element is cast to one char, and copying stops at the
                                // first zero or at the end of the buffer. For example, {65, 66, 0,
                                // ...} gives "AB".
                                for (i = 0; i < NIOS_READ_TIMEOUT_TD_OPTION; i++)
                                {
                                    char readChar = (char)passConfig.ascii_data[i];
                                    if (readChar == '\0')
                                        break;

                                    responseString += readChar.ToString();
                                }
                                gpibdata.ResponseString = responseString;
                            }
                            else if (status == DspConst.STATUS_TYPE.BAD_DATA)
                                successStatus = SuccessFailStatus.Fail;
                        }
                        }
                        finally
                        {
                            dspChannel.Execute.Start(DspConst.START_FUNCTION.START);
                        }
                    }
                    else
                        successStatus = SuccessFailStatus.Fail;
                }
            }
            catch (System.Exception ex)
            {
                // Any exception, including one from stopping or starting the channel, is logged
                // and reported as Fail; nothing is thrown to the caller.
                MtELWrapper.WriteErrorToEventLog("Exception caught in PassThruRead.", ex);
                successStatus = SuccessFailStatus.Fail;
            }

            return successStatus;
        }

        /// <summary>
        /// Sends gpibData.CommandString to the GPIB device through DSP channel 16. The validation,
        /// simulation and QueryDSPAllow handling follow the same pattern as PassThruRead.
        /// </summary>
        public SuccessFailStatus PassThruWrite()
        {
            SuccessFailStatus successStatus = SuccessFailStatus.Fail;

            try
            {
                //validate address
                successStatus = ValidatePassThruAddress();

                if (successStatus == SuccessFailStatus.Success)
                {
                    if (IsSimulationMode)
                    {
                        return SuccessFailStatus.Success;
                    }

                    if ( QueryDSPAllow)
                    {
                        IDspChannelCollection dspChannelCollection = HamClass.DspChannelCollection;
                        IDspChannel dspChannel = dspChannelCollection.GetChannel(16);
                        // Channel 16 is stopped before the message is built and restarted in the
                        // finally block, so it runs again even if building or sending the message
                        // throws.
                        dspChannel.Execute.Stop(DspConst.STOP_FUNCTION.STOP_ONLY);
                        try
                        {

                        DspConst.PASS_THROUGH_CONFIG passConfig = new DspConst.PASS_THROUGH_CONFIG();
                        passConfig.attr = new DspConst.PASS_THROUGH_ATTRIBUTES();
                        passConfig.attr.GPIB_addr = (uint)gpibdata.GpibAddress;
                        passConfig.ascii_data = new uint[NIOS_READ_TIMEOUT_TD_OPTION];
                        int size;

                        // Each char is stored as its UTF-16 code value in one uint element.
                        for (size = 0; size < gpibData.CommandString.Length; size++)
                        {
                            passConfig.ascii_data[size] = gpibData.CommandString[size];
                        }

                        // A zero terminator follows the last character, while size counts only the
                        // characters. For example, "*IDN?" fills elements 0 to 4, sets element 5
                        // to 0, and sends size 5.
                        passConfig.ascii_data[size] = 0;

                        DspConst.STATUS_TYPE status;

                        if (SysCtrl.ValleNor == ValleNor.Solo)
                        {
                            // Only Solo sends the message; WAIT_FOR_DATA counts as success and
                            // BAD_DATA as failure.
                            status = dspChannel.Query.GetPassThroughMode(DspConst.PASS_THROUGH_ENUM.SEND_MESSAGE, ref passConfig, (uint)size);
                            if (status == DspConst.STATUS_TYPE.WAIT_FOR_DATA) successStatus = SuccessFailStatus.Success;
                            else if (status == DspConst.STATUS_TYPE.BAD_DATA) successStatus = SuccessFailStatus.Fail;
                        }
                        }
                        finally
                        {
                            dspChannel.Execute.Start(DspConst.START_FUNCTION.START);
                        }
                    }
                    else
                        successStatus = SuccessFailStatus.Fail;
                }
            }
            catch (System.Exception ex)
            {
                // Exceptions are logged, not thrown, and the call reports failure.
                MtELWrapper.WriteErrorToEventLog("Exception caught in PassThruWrite.", ex);
                successStatus = SuccessFailStatus.Fail;
            }

            return successStatus;
        }

        /// <summary>
        /// Holds the handlers added and removed through RfRetraceChangedEvent, and is invoked from
        /// the RfRetrace setter.
        /// </summary>
        private EventHandler<OneParamEventArg<bool>> xa;

        /// <summary>
        /// The explicit accessors only combine handlers into, or remove them from, the backing
        /// delegate.
        /// </summary>
        public event EventHandler<OneParamEventArg<bool>> RfRetraceChangedEvent
        {
            add
            {
                this.xa += value;
            }
            remove
            {
                this.xa -= value;
            }
        }

        /// <summary>
        /// The setter queues DSPSystemMeasConfig only when the value actually changes. Exceptions
        /// are logged, not thrown. The finally block raises the change event on every assignment,
        /// even an unchanged value or a failed one, always with the stored field value.
        /// </summary>
        public bool RfRetrace
        {
            get { return rfRetrace; }
            set
            {
                try
                {
                    if (value != rfRetrace)
                    {
                        rfRetrace = value;
                        //This message does nothing.  The backplane just one time report from power up sets RF retrace.
                        ActionClass.ActionFlag.SetOn(ActionBitField.Flag.DSPSystemMeasConfig);
                        ActionClass.SettingChanges();
                    }
                }
                catch (System.Exception ex)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught in RFRetrace.", ex);
                }
                finally
                {
                    if (xa != null)
                    {
                        xa(this, new OneParamEventArg<bool>(rfRetrace));
                    }
                }
            }
        }

        // Ch1Action so that we don't duplicate it.
        private ActionClass.IIActionClass Ch1Action
        {
            // Returns the action object of channel 0's TransmisionReflection application. The cast
            // throws InvalidCastException if that application is not an ApplicationBase.
            get { return ((ApplicationBase)SysCtrl.ChannelCollection[0].TransmisionReflection).AppActionClass; }
        }

        /// <summary>
        /// Starts an asynchronous temperature query; GetLastReadTemperatureInCelcius collects the
        /// result. Does nothing in simulation mode or on models other than Polaris1 and Solo.
        /// </summary>
        public void ReadTemperaturInCelcius()
        {
            if (SysCtrl.IsSimulationMode)
            {
                return;
            } 

            if (m_ValleNor == ValleNor.Polaris1 || m_ValleNor == ValleNor.Solo )
            {
                if (mobius2 != null)
                {
                    // The status is reset to NotRead before the query is queued, so the later poll
                    // waits for this query's reply instead of reporting an earlier one.
                    mobius2.TemperatureReadStatus = AC_MiddleTierPublic.MTEnum.NIOSQueryStatus.NotRead;
                }
                        
                //set bit and add message 
                niosQueryBit.SetOn(UShortBitFieldClass.Flag.Temperature);
                // The Temperature bit in niosQueryBit selects what the queued DSPGetNIOSQuery
                // message asks for; both must be set before SettingChanges is called.
                Ch1Action.ActionFlag.SetOn(ActionBitField.Flag.DSPGetNIOSQuery);
                Ch1Action.SettingChanges();
            }
        }

        /// <summary>
        /// Reads the sensor through mobius2 directly when mobius2 exists and the system is not in
        /// KittyQueryNonCommandableState. Otherwise it returns SimulatedTemperature in simulation
        /// mode, or 0.
        /// </summary>
        public float GetTemperature()
        {
            float newTemperature = 0;

            if (mobius2 != null && (SysCtrl.SystemState != SystemStateEnum.KittyQueryNonCommandableState))
            {
                newTemperature = mobius2.GetTemperatureSensor();

            }
            else if (IsSimulationMode) // simulation will return the settled temp previously set
            {
                newTemperature = SimulatedTemperature;
                
            }
            return newTemperature;
        }

        /// <summary>
        /// Polls TemperatureReadStatus about every millisecond for up to 1000 ms while it is
        /// NotRead, then returns LastReadTemperature whatever the final status is. Simulation mode
        /// and other models return 0. ReadPassesInvalidArgument throws a VNAArgumentException
        /// instead.
        /// </summary>
        public float GetLastReadTemperatureInCelcius()
        {
            NIOSQueryStatus status = NIOSQueryStatus.Failed;
            float temp = 0;

            if (SysCtrl.IsSimulationMode)
            {
                temp = 0;
            }
            else if (m_ValleNor == ValleNor.Polaris1 || m_ValleNor == ValleNor.Solo)
            {
                try
                {
                    m_stopwatch.Reset();
                    m_stopwatch.Start();
                    if (mobius2 != null)
                    {
                        // Hang around until the query returns, but wait no longer than 1 second
                        status = mobius2.TemperatureReadStatus;
                        if (status == NIOSQueryStatus.ReadPassesInvalidArgument)
                        {
                            throw new VNAArgumentException(ExceptionEnum.InvalidArgumentException, "Need to read flag before accessing it.", "Not Available");
                        }
                        // If the reply never arrives, the loop exits after about one second and
                        // temp takes whatever LastReadTemperature held from an earlier read.
                        while (status == NIOSQueryStatus.NotRead && m_stopwatch.ElapsedMilliseconds < 1000)
                        {
                            status = mobius2.TemperatureReadStatus;
                            if(status == NIOSQueryStatus.NotRead)
                                Thread.Sleep(1);
                        }
                        temp = mobius2.LastReadTemperature;
                    }
                }
                catch (System.Exception ex)
                {
                    // The stopwatch is stopped on the error path too, because
                    // GetLastReadTriggerReady resets and reuses the same m_stopwatch.
                    m_stopwatch.Stop();
                    throw ex;
                }
                m_stopwatch.Stop();
                return temp;
            }
            return temp;
        }

        /// <summary>
        /// Same request pattern as ReadTemperaturInCelcius, but it sets the ReadyForTrigger bit and
        /// raises GetNIOSQuery rather than DSPGetNIOSQuery.
        /// </summary>
        public void ReadTriggerReadyFlag()
        {
            if (SysCtrl.IsSimulationMode)
            {
                return;
            } 

	        if (m_ValleNor == ValleNor.Polaris1 || m_ValleNor == ValleNor.Solo )
            {
                if (mobius2 != null)
                {
                    mobius2.ReadyForTriggerReadStatus = AC_MiddleTierPublic.MTEnum.NIOSQueryStatus.NotRead;
                }
                
                //set bit and add message 
                niosQueryBit.SetOn(UShortBitFieldClass.Flag.ReadyForTrigger);
                Ch1Action.ActionFlag.SetOn(ActionBitField.Flag.GetNIOSQuery);
                Ch1Action.SettingChanges();
            }
        }


        /// <summary>
        /// Simulation mode always reports true. Models other than Polaris1 and Solo report false.
        /// Otherwise it polls ReadyForTriggerReadStatus for up to one second and then returns
        /// LastReadyForTrigger.
        /// </summary>
        public bool GetLastReadTriggerReady()
        {
            NIOSQueryStatus status = NIOSQueryStatus.Failed;
            bool ready = false;

            if (SysCtrl.IsSimulationMode)
            {
                ready = true;
            } 

            else if (m_ValleNor == ValleNor.Polaris1 || m_ValleNor == ValleNor.Solo )
            {
                try
                {
                    m_stopwatch.Reset();
                    m_stopwatch.Start();
                    if (mobius2 != null)
                    {
                        // Hang around until the query returns, but wait no longer than 1 second
                        status = mobius2.ReadyForTriggerReadStatus;
                        if (status == NIOSQueryStatus.ReadPassesInvalidArgument)
                        {
                            throw new VNAArgumentException(ExceptionEnum.InvalidArgumentException, "Need to read flag before accessing it.", "Not Available");
                        }
                        // On timeout, ready takes the flag from the previous completed query.
                        while (status == NIOSQueryStatus.NotRead && m_stopwatch.ElapsedMilliseconds < 1000)
                        {
                            status = mobius2.ReadyForTriggerReadStatus;
                            if(status == NIOSQueryStatus.NotRead)
                                Thread.Sleep(1);
                        }
                        ready = mobius2.LastReadyForTrigger;
                    }
                }
                catch (System.Exception ex)
                {
                    m_stopwatch.Stop();
                    throw ex;
                }
                m_stopwatch.Stop();
                return ready;
            }
            return ready;
        }
        

        // In order to simplify the interface, these functions have been added to 
        // replace the single read of the status of KitySynthALockErr, KitySynthBLockErr, KitySynthCLockErr, 
        // KitySynthASTLockErr and KittyTempCorrectionUpdateStatusErr. These functions and their associated  
        // bits will be read once at the beginning of the hardware capability test and cleared. Once cleared 
        // the bits will have been read so timeouts will not occur during the hardware capability test.
        public ushort ReadAndClearVesuviusLockErrorBits()
        {
            // The mask is copied before ClearField, so the caller gets every bit set since the
            // last clear and the field starts empty again.
            ushort temp = vesuviusLockErrorBit.Mask;
            vesuviusLockErrorBit.ClearField();
            return temp;

        }
        public uint ReadAndClearKrakatoaLockErrorBits()
        {
            // Same read-then-clear as the Vesuvius version, but on the wider uint field for
            // Krakatoa lock errors.
            uint temp = krakatoaLockErrorBit.Mask;
            krakatoaLockErrorBit.ClearField();
            return temp;
        }

        /// <summary>
        /// Sends the serial number to the hardware.
        /// </summary>
        /// <param name="serialNum">serial number formatted as either with ten digits or ten digits and two hyphens.</param>
        /// <exception cref="VNAArgumentException" />
        public void WriteSerialNumber(string serialNum)
        {
            // The string is converted first. If that throws a VNAArgumentException, it reaches the
            // caller with nothing stored and no message queued. Other exceptions are only logged.
            // lastSendSerialNum and Configuration.SerialNum are both set before
            // DSPSendSerialNumber is raised.
            try
            {
                //convert to Uint
                lastSendSerialNum = this.ConvertSerialStringToUint(serialNum);
                Configuration.SerialNum = serialNum;

                ActionClass.ActionFlag.SetOn(ActionBitField.Flag.DSPSendSerialNumber);
                ActionClass.SettingChanges();
            }
            catch (VNAArgumentException vnaVNAArgEx)
            {
                throw vnaVNAArgEx;
            }
            catch (System.Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in WriteSerialNumber.", ex);
            }
        }


        public void WriteSerialNumberMolly(string serialNum)
        {
            // Same flow as WriteSerialNumber, using the Molly converter,
            // Configuration.SerialNumMolly and the NIOSSendSerialNumberMolly flag; the log text is
            // identical to WriteSerialNumber's.
            try
            {
                //convert to Uint
                lastSendSerialNumMolly = this.ConvertSerialStringToUintMolly(serialNum);
                Configuration.SerialNumMolly = serialNum;

                ActionClass.ActionFlag.SetOn( ActionBitField.Flag.NIOSSendSerialNumberMolly );   
                ActionClass.SettingChanges();
            }
            catch (VNAArgumentException vnaVNAArgEx)
            {
                throw vnaVNAArgEx;
            }
            catch (System.Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in WriteSerialNumber.", ex);
            }
        }

        /// <returns>true if successful.</returns>
        public bool IsValidEEPROM()
        {
            bool successful = false;
            // Only Solo2 with a mobius2 present is checked; every other case reports false.
            if (m_ValleNor == ValleNor.Solo2 && mobius2 != null)
            {
                successful = mobius2.IsValidEEPROM();
            }

            return successful;
        }

        /// <summary>
        /// Arms a one-shot upgrade. Whichever comes first, the end of a sweep on channel 0's active
        /// application or the 30-minute timer, runs PostProcessingParam_FinalDataEndSweepHandler.
        /// </summary>
        public void UpgradeFirmwareOnFirstSweepCallback(FirmwareType firmwareType)
        {
            this.firstSweepCallbackType = firmwareType;
            ActionCollectionInstance.ChannelActionsList[0].ActiveAppActionObj.ChannelComponents.PostProcessingParam.FinalDataEndSweepEvent += PostProcessingParam_FinalDataEndSweepHandler;
            firmwareCallbackTimer = new System.Timers.Timer(30 * 60 * 1000);  //30 minutes
            firmwareCallbackTimer.Elapsed += new System.Timers.ElapsedEventHandler(firmwareCallbackTimer_Elapsed);
            firmwareCallbackTimer.Enabled = true;
        }
        
        /// <summary>
        /// Unsubscribes from the sweep event and stops the timer before starting the upgrade, so
        /// later sweeps do not repeat it. FPGA and EEPROM types start their upgrade; any other type
        /// only disarms the triggers.
        /// </summary>
        void PostProcessingParam_FinalDataEndSweepHandler(object sender, EventArgs e)
        {
            ActionCollectionInstance.ChannelActionsList[0].ActiveAppActionObj.ChannelComponents.PostProcessingParam.FinalDataEndSweepEvent -= PostProcessingParam_FinalDataEndSweepHandler;
            firmwareCallbackTimer.Elapsed -= firmwareCallbackTimer_Elapsed;
            firmwareCallbackTimer.Enabled = false;
            switch (firstSweepCallbackType)
            {
                case FirmwareType.Nios_FPGA:
                    this.Diagnostics.UpgradeFpga();
                    break;
                case FirmwareType.Nios_EEPROM:
                    this.Diagnostics.UpgradeEeprom();
                    break;
                default:
                    break;
            }
        }

        void firmwareCallbackTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // System.Timers.Timer raises Elapsed on a thread-pool thread, so when the timeout path
            // wins, the upgrade starts on that thread rather than from the sweep event.
            PostProcessingParam_FinalDataEndSweepHandler(sender, e);
        }

        internal string NiosFPGAFirmwarePathname
        {
            get { return niosFPGAFirmwarepathName;}
            set { niosFPGAFirmwarepathName = value; }
        }

        // needed for update manager to keep track of type of firmware downloaded
        internal FirmwareType FirmwareType
        {
            get { return firmwareType; }
            set { firmwareType = value; }
        }

        // List of file names from update files. 
        internal List<string> FirmwareUpdateFiles
        {
            get { return firmwareUpdateFiles; }
            set { firmwareUpdateFiles = value; }
        }
    }
}
