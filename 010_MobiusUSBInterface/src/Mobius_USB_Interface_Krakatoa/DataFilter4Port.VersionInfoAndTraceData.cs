/*
 * Exchanges calibration version words and firmware version numbers with the two units over the USB
 * driver, turns off RF power on both units, and builds four-port trace buffers from paired raw
 * measurement records. Each version exchange first sends a CONFIG write to the scratch register
 * giving a 4-byte payload size. It then either writes the value with a second CONFIG message, or
 * sends a QUERY and reads the reply under AccessLock. The trace fetch waits for the second unit's
 * data and the slave callback flag, reads both units' raw buffers under one lock, and translates
 * them into alternating master and slave records. Each record pair becomes four TRACE_PER_POINT
 * streams, and each stream is wrapped in its own message header and trace header. Shared
 * mode-change fields let one fetch save its counts and switch handlers, so the next call replays
 * the same raw buffers without reading the hardware.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Linq;
using System.Security.Cryptography;

using static RalleRa.DspConst;
using static AC_MiddleTierPublic.MTEnum;
using ChannelEnum = AC_MiddleTierPublic.MTEnum.ChannelEnum;
using System.Diagnostics.CodeAnalysis;
using DriverWrapper_Krakatoa;
using DspConst = RalleRa.DspConst;

namespace Mobius_USB_Interface_Krakatoa
{
    public partial class DataFilter4Port : DataFilter
    {
        #region Public Properties


        /// <summary>
        /// Static, so one event is shared by every DataFilter4Port instance; it starts unsignalled.
        /// </summary>
        private static AutoResetEvent m_pullDataSync = new AutoResetEvent(false);
        private static AutoResetEvent _ReadyforNext = new AutoResetEvent(false);

        #endregion Public Properties

        #region Public Methods
        /// <summary>
        /// GetALCCalVersionInfo 
        /// </summary>
        public override bool GetALCCalVersionInfo(Mobius_USB_Interface.Device device, ref uint alccalversion)
        {
            // returnRes starts false, so if the scratch-register write fails, the query and read
            // are skipped and the method returns false without touching alccalversion.
            bool returnRes = false;
            try
            {
                bool busRes = false;
                int byteCount = 0;
                byte[] bytesToSend = null;
                byte[] bytesArray = null;

                List<byte> byteList = new List<byte>();

                bytesToSend = null;

                // The scratch register is sent the payload size, which is 4 bytes for a uint,
                // before the version query.
                bytesToSend = BitConverter.GetBytes(Marshal.SizeOf(alccalversion));
                foreach (byte bb in bytesToSend)
                {
                    byteList.Add(bb);
                }

                bytesArray = byteList.ToArray();
                byteCount = bytesArray.Length;

                // The same cast device index is used for the size write, the query and the driver
                // read, so all three steps go to one unit; busRes decides whether the later steps
                // run.
                busRes = WriteMessageData((uint)device, Mobius_USB_Interface.CommandType.CONFIG, Mobius_USB_Interface.MessageType.ISR_SCRATCH_8_INT_CONFIG, ref bytesArray, ref byteCount);

                bytesArray = null;

                int bufferSize = Marshal.SizeOf(alccalversion);
                bytesArray = new byte[bufferSize];

                if (busRes)
                {
                    // Only busRes guards the read below, so the read still runs and alccalversion
                    // is still overwritten when this query returns false.
                    returnRes = WriteMessage((uint)device, Mobius_USB_Interface.CommandType.QUERY, Mobius_USB_Interface.MessageType.ISR_NIOS_RETURN_ALC_CAL_VERSION);
                }

                // byteCount is reset to 4 because it goes by ref to the driver read as the length
                // to fetch into bytesReceived.
                byteCount = Marshal.SizeOf(alccalversion);
                byte[] bytesReceived = new byte[byteCount];

                if (!busRes)
                {

                }
                else
                {
                    try
                    {
                        bytesToSend = new byte[4];

                        // AccessLock is the same lock the trace fetch holds while it reads raw
                        // data, so this reply read cannot interleave with a raw-data read.
                        lock (AccessLock)
                        {
                            // The result of this read is not checked before the bytes are decoded;
                            // on failure, the zeroed buffer decodes to 0.
                            if (DriverWrapper_Krakatoa.KrakatoaDriverWrapper.WD_Driver_Get_Data((uint)device, bytesReceived, 0, ref byteCount,0) != DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                            {
                                busRes = false;
                            }
                            else
                            {
                                busRes = true;
                            }
                        }
                        // The return value reflects only the query write, not whether this read
                        // succeeded.
                        alccalversion = BitConverter.ToUInt32(bytesReceived, 0);

                    }
                    catch (Exception e)
                    {
                        throw e;
                    }

                }

            }

            catch (Exception)
            {
                // Exceptions from any step go up to the caller; the method never turns an
                // exception into a false return.
                throw;
            }

            return returnRes;
        }

        /// <summary>
        /// Sends a LO calibration version through WriteMsgData, which takes no device index here,
        /// unlike the ALC query that names its unit explicitly. The result of the first write is
        /// not checked, so the value write is attempted even if the size announcement fails, and
        /// only the second write's result is returned.
        /// </summary>
        public override bool SendLOCalVersionInfo(UInt32 localversion)
        {
            bool returnRes = false;
            try
            {
                int byteCount = 0;
                byte[] bytesToSend = null;
                byte[] bytesArray = null;

                bytesToSend = null;

                List<byte> byteList = new List<byte>();

                bytesToSend = BitConverter.GetBytes(Marshal.SizeOf(localversion));
                foreach (byte bb in bytesToSend)
                {
                    byteList.Add(bb);
                }

                bytesArray = byteList.ToArray();
                byteCount = bytesArray.Length;

                // The first write announces the 4-byte payload size; the second write carries the
                // version in little-endian order on x86.
                WriteMsgData(Mobius_USB_Interface.CommandType.CONFIG, Mobius_USB_Interface.MessageType.ISR_SCRATCH_8_INT_CONFIG, ref bytesArray, ref byteCount);

                bytesArray = null;
                bytesToSend = null;
                // The list is cleared so that the second message carries only the four version
                // bytes; without this the payload would be eight bytes, with the size bytes still
                // in front.
                byteList.Clear();

                bytesToSend = BitConverter.GetBytes(localversion);
                foreach (byte bb in bytesToSend)
                {
                    byteList.Add(bb);
                }

                bytesArray = byteList.ToArray();
                byteCount = bytesArray.Length;

                // For example, a version of 258 goes out as the bytes 02 01 00 00 with byteCount
                // 4.
                returnRes = WriteMsgData(Mobius_USB_Interface.CommandType.CONFIG, Mobius_USB_Interface.MessageType.ISR_NIOS_GET_LO_CAL_VERSION, ref bytesArray, ref byteCount);
            }

            catch (Exception)
            {
                throw;
            }
            return returnRes;

        }

        public override bool GetLOCalVersionInfo(ref uint localversion)
        {
            // Follows the same size-then-query-then-read sequence as GetALCCalVersionInfo, but it
            // addresses the current device through WriteMsgData, WriteMsgOnly and DeviceIdx
            // instead of a passed-in device.
            bool returnRes = false;
            try
            {
                

                bool busRes = false;
                int byteCount = 0;
                byte[] bytesToSend = null;
                byte[] bytesArray = null;

                
                List<byte> byteList = new List<byte>();

                bytesToSend = null;

                bytesToSend = BitConverter.GetBytes(Marshal.SizeOf(localversion));
                foreach (byte bb in bytesToSend)
                {
                    byteList.Add(bb);
                }

                bytesArray = byteList.ToArray();
                byteCount = bytesArray.Length;

                busRes = WriteMsgData(Mobius_USB_Interface.CommandType.CONFIG, Mobius_USB_Interface.MessageType.ISR_SCRATCH_8_INT_CONFIG, ref bytesArray, ref byteCount);

                bytesArray = null;

                int bufferSize = Marshal.SizeOf(localversion);
                bytesArray = new byte[bufferSize];

                if (busRes)
                {
                    // As in the ALC query, a false result here is returned, but the read below
                    // still runs because only busRes guards it.
                    returnRes = WriteMsgOnly(Mobius_USB_Interface.CommandType.QUERY, Mobius_USB_Interface.MessageType.ISR_NIOS_RETURN_LO_CAL_VERSION);
                }

                byteCount = Marshal.SizeOf(localversion);
                byte[] bytesReceived = new byte[byteCount];

                if (!busRes)
                {

                }
                else
                {
                    try
                    {
                        bytesToSend = new byte[4];

                        lock (AccessLock)
                        {
                            // The reply is read from DeviceIdx; this relies on WriteMsgData and
                            // WriteMsgOnly having sent to the same unit.
                            if (DriverWrapper_Krakatoa.KrakatoaDriverWrapper.WD_Driver_Get_Data(this.DeviceIdx, bytesReceived, 0, ref byteCount, 0) != DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                            {
                                busRes = false;
                            }
                            else
                            {
                                busRes = true;
                            }
                        }

                        // As with the ALC version, a failed read leaves localversion at 0, and the
                        // method still returns the query result.
                        localversion = BitConverter.ToUInt32(bytesReceived, 0);

                    }
                    catch (Exception e)
                    {
                        throw e;
                    }

                }
            }

            catch (Exception)
            {
                throw;
            }
            return returnRes;
        }

        /// <summary>
        /// GetVersionNumbers 
        /// </summary>
        public override bool GetVersionNumbers(ref int USBVersion, ref int rainbowVersion, ref int VerHeader, ref bool fwVersionsCompatible)
        {
            // One 4-byte buffer is reused for all four reads, and each ReadData call refills it
            // before it is decoded.
            byte[] responseData = new byte[4];
            USBVersion = 0;
            rainbowVersion = 0;
            VerHeader = 0;
            int chanUSBVersion = 0;
            int chanrainbowVersion = 0;
            bool fwVersNumRes = false;
            // fwVersionsCompatible starts true and is cleared only by the comparison below, so
            // read failures alone never set it false.
            fwVersionsCompatible = true;
            // Unit 1 is read first and its values are returned to the caller; unit 0 is read only
            // for comparison.
            fwVersNumRes = ReadData(1, Mobius_USB_Interface.RegRamType.NIOS_VERSION_NUMBER_0, ref responseData, 4);
            if (fwVersNumRes)
            {
                // getNIOSFPGAVersion decodes the four response bytes into the caller's USBVersion;
                // the FPGA read is attempted only when this NIOS read succeeded.
                getNIOSFPGAVersion(responseData, ref USBVersion);

                fwVersNumRes = ReadData(1, Mobius_USB_Interface.RegRamType.FPGA_VERSION_NUMBER_0, ref responseData, 4);
                if (fwVersNumRes)
                {
                    getNIOSFPGAVersion(responseData, ref rainbowVersion);
                }
            }

            // fwVersNumRes is overwritten here, so the return value depends on unit 0's reads and
            // the comparison, not on unit 1's reads. If a unit 1 read fails, its version stays 0,
            // and the comparison then fails against any nonzero unit 0 value.
            fwVersNumRes = ReadData(0, Mobius_USB_Interface.RegRamType.NIOS_VERSION_NUMBER_0, ref responseData, 4);
            if (fwVersNumRes)
            {
                getNIOSFPGAVersion(responseData, ref chanUSBVersion);

                fwVersNumRes = ReadData(0, Mobius_USB_Interface.RegRamType.FPGA_VERSION_NUMBER_0, ref responseData, 4);
                if (fwVersNumRes)
                {
                    getNIOSFPGAVersion(responseData, ref chanrainbowVersion);
                }
            }

            // A mismatch in either the NIOS or FPGA version between the two units fails the call,
            // even if every read succeeded.
            if ((USBVersion != chanUSBVersion) || (rainbowVersion != chanrainbowVersion))
            {
                // For example, if every read succeeds but unit 1 reports NIOS version 12 and unit
                // 0 reports 11, the method returns false with fwVersionsCompatible false, while
                // USBVersion still holds 12.
                fwVersNumRes = false;
                fwVersionsCompatible = false;
            }
            return fwVersNumRes;
        }

        /// <summary>
        /// Returns true only when both units accepted the EXEC command; if unit 0 refuses, unit 1
        /// is never commanded and false is returned.
        /// </summary>
        public override bool SwitchOffRFPower()
        {
            bool busRes = false;
            // RF power is turned off on unit 0 first; unit 1 is only commanded if unit 0
            // acknowledges.
            busRes = WriteMessage(0, Mobius_USB_Interface.CommandType.EXEC, Mobius_USB_Interface.MessageType.ISR_TURN_OFF_RF_POWER);
            if (busRes)
            {
                busRes = WriteMessage(1, Mobius_USB_Interface.CommandType.EXEC, Mobius_USB_Interface.MessageType.ISR_TURN_OFF_RF_POWER);
            }
            return busRes;
        }
        #endregion

        #region Protected Methods



        /// <summary>
        /// Produces either four trace buffers with byteCount set to header plus point bytes, or a
        /// single null buffer with byteCount 0 when no data is ready, the stream is out of step, or
        /// translation fails. On a mode change, it returns the outputs of
        /// GetRawTraceDataBytesFromYodaBridge instead.
        /// </summary>
        protected unsafe void FetchMobiusTraceData(uint deviceIdx, out byte[][] tracePointsInByteFake, out uint byteCount)
        {
            int counter = 0;
            int tmpCount = 0;
            // totalUintSize is set only on the success path, so the fall-through path with no
            // points reports byteCount 0.
            uint totalUintSize = 0;

            byteCount = 0;

            TRACE_HEAD TraceHeader1 = new TRACE_HEAD();
            TRACE_HEAD TraceHeader2 = new TRACE_HEAD();
            TRACE_HEAD TraceHeader3 = new TRACE_HEAD();
            TRACE_HEAD TraceHeader4 = new TRACE_HEAD();
            PCMSG_HEADER pcMsg = new PCMSG_HEADER();

            uint PointTotalCount = 0;
            uint tmp2 = 0;
            // One stream per trace. Each point pair appends exactly one record to every stream, so
            // all four streams always end at the same length.
            MemoryStream mstrM1 = new MemoryStream();
            MemoryStream mstrM2 = new MemoryStream();
            MemoryStream mstrM3 = new MemoryStream();
            MemoryStream mstrM4 = new MemoryStream();
            Queue<Mobius_USB_Interface.KrakatoaMeasurementData4PortMobius> kmdQ = null;
            Mobius_USB_Interface.MeasureConfigClass measConfig;


            Mobius_USB_Interface.KrakatoaMeasurementData4PortMobius kmd;






            // The direction is fixed at BOTH and is stamped into every TRACE_PER_POINT record.
            DspConst.MEASUREMENT_DIRECTION measurementDirection = DspConst.MEASUREMENT_DIRECTION.BOTH;
            // Stays true only until the first pair has been handled; that pair alone chooses the
            // channel and fills the trace headers.
            bool gettingAll4Params = true;
            // Each IF buffer has eight slots that the arrangers refill for every pair; slots 0 to
            // 3 use the master record's gain flags and slots 4 to 7 use the slave record's.
            Mobius_USB_Interface.PackRawData[] rawDataIF1 = new Mobius_USB_Interface.PackRawData[8];
            Mobius_USB_Interface.PackRawData[] rawDataIF2 = new Mobius_USB_Interface.PackRawData[8];
            Mobius_USB_Interface.PackRawData[] rawDataIF3 = new Mobius_USB_Interface.PackRawData[8];
            Mobius_USB_Interface.PackRawData[] rawDataIF4 = new Mobius_USB_Interface.PackRawData[8];

            float[] curIF_r;
            float[] curIF_i;

            float[] curIF_r_4Port;
            float[] curIF_i_4Port;

            // A true flag means the previous call saved its counts after a mode switch, so this
            // call skips the wait and the hardware reads, clears the flag, and replays the buffers
            // already held.
            if (!_ModeOfOperationChanged)
            {
                
                SetReadyForNext(false);
                while (true)
                {
                    // The lock is taken and released on every pass, so other AccessLock holders,
                    // such as the version reads, can run between checks.
                    lock (AccessLock)
                    {
                        // Busy-waits with no sleep or timeout until the second unit reports data
                        // and the slave callback flag is set; the flag is cleared here so the next
                        // fetch waits for a fresh callback.
                        if (IsDataReady(Device2Idx) && _SlaveCallbackReceived)
                        {
                            _SlaveCallbackReceived = false;
                            break;
                        }
                    }
                }
                lock (AccessLock)
                {
                    // Both units are read under one lock so the master and slave buffers come from
                    // the same sweep; with simulation set to 1 the master buffer is reused as the
                    // second unit's data instead of reading the second device.
                    GetRawData(DeviceIdx, ref DataBuffer, ref TotalBytes, ref ByteCounter, ref tmpCount);
                    // If m_Simulate4PortData is neither 1 nor 0, neither branch runs and the
                    // 4-port buffer and counts are left as they were after the previous fetch.
                    if (1 == m_Simulate4PortData)
                    {
                        DataBuffer4Port = DataBuffer;
                        TotalBytes4Port = TotalBytes;
                        ByteCounter4Port = ByteCounter;
                    }
                    else if (0 == m_Simulate4PortData)
                    {
                        // deviceIdx now names the second unit; this is the index passed on if a
                        // mode change hands off to GetRawTraceDataBytesFromYodaBridge. In
                        // simulation mode it keeps the caller's value.
                        deviceIdx = Device2Idx;
                        GetRawData(Device2Idx, ref DataBuffer4Port, ref TotalBytes4Port, ref ByteCounter4Port, ref tmpCount);
                    }
                }

            }
            else
            {
                _ModeOfOperationChanged = false;
            }

            // tmpCount is the point count from the last GetRawData call, which is the second
            // unit's read when not simulating. A saved count from a previous mode also lets the
            // block run.
            if (tmpCount > 0 || _tmpCountPreviousMode > 0)
            {
                if (_tmpCountPreviousMode > 0)
                {
                    tmpCount = _tmpCountPreviousMode;
                    _tmpCountPreviousMode = 0;
                    // A parked mode-change result is replayed here: the raw buffers were left
                    // untouched when the handler was swapped, so only the counts saved at that
                    // point are restored before translation resumes.
                    ByteCounter = _byteCounterPreviousMode;
                    ByteCounter4Port = _byteCounter4pPreviousMode;
                    // The saved counts are zeroed after they are restored, so the same data is not
                    // replayed again on a later call.
                    _byteCounterPreviousMode = 0;
                    _byteCounter4pPreviousMode = 0;
                }
                // This is only a provisional config for the current channel; it is replaced once
                // the first pair names the actual measurement channel.
                measConfig = Channels[_MeasureChannel];

                PointTotalCount = (uint)tmpCount;
                tmp2 = PointTotalCount;
                // Capacity is a sizing hint only; for example, 100 points reserve (100 + 21) * 2 =
                // 242 slots, and the queue would grow past that if needed.
                kmdQ = new Queue<Mobius_USB_Interface.KrakatoaMeasurementData4PortMobius>((int)(PointTotalCount + (uint)21) * 2);

                

                // The loop runs until the queue holds two records per point; for example, a
                // tmpCount of 10 needs 20 records, which is 10 master and slave pairs.
                do
                {
                    try
                    {
                        kmd = default(Mobius_USB_Interface.KrakatoaMeasurementData4PortMobius);

                        // Each point is read as a pair: first from unit 1's buffer, then from unit
                        // 0's. The queue therefore always alternates master record, slave record,
                        // and the dequeue loop below depends on that order.
                        if (TranslateRawData(1, DataBuffer, ref ByteCounter, ref TotalBytes, ref kmd))
                        {
                            kmdQ.Enqueue(kmd);

                            if (TranslateRawData(0, DataBuffer4Port, ref ByteCounter4Port, ref TotalBytes4Port, ref kmd))
                            {
                                // A channel that has processed nothing yet but receives a nonzero
                                // point number means the stream is out of step, so the sweep is
                                // stopped and an empty result is returned.
                                if ((Channels[(ChannelEnum)kmd.Channel].NumberOfPointsProcessed == 0) && (kmd.PointNumber != 0))
                                {
                                    // Stop Sweeping and flush everything
                                    tracePointsInByteFake = new byte[1][];
                                    tracePointsInByteFake[0] = null;
                                    // The sweep is stopped and the thread pauses for 1 ms before
                                    // the empty result goes back; records already queued are
                                    // discarded.
                                    StopSweep();
                                    Thread.Sleep(1);
                                    byteCount = 0;
                                    return;
                                }

                                // Records the next expected point for the channel; for example,
                                // point 9 sets the count to 10.
                                Channels[(ChannelEnum)kmd.Channel].NumberOfPointsProcessed = kmd.PointNumber + 1;
                                
                                kmdQ.Enqueue(kmd);
                            }
                        }
                        else
                        {
                            // If the master record cannot be translated, the fetch ends with a
                            // single null buffer and byteCount 0, and any pairs already queued are
                            // dropped.
                            tracePointsInByteFake = new byte[1][];
                            tracePointsInByteFake[0] = null;
                            byteCount = 0;
                            return;
                        }
                    }
                    catch (Exception e)
                    {
                        throw e;
                    }
                } while (kmdQ.Count < (tmp2 * (uint)2));

                // Number of point pairs, which is also the number of TRACE_PER_POINT records
                // written to each stream.
                counter = kmdQ.Count / 2;

                while (kmdQ.Count > 0)
                {
                    // The first dequeue always gets the master record and the second the slave
                    // record, matching the enqueue order above.
                    Mobius_USB_Interface.KrakatoaMeasurementData4PortMobius mdMobius = kmdQ.Dequeue();
                    Mobius_USB_Interface.KrakatoaMeasurementData4PortMobius mdPort2dPass = kmdQ.Dequeue();

                    //both these functions have in and out parameters
                    ArrangeRawDataStruct_IF1(mdMobius, mdPort2dPass, ref rawDataIF1);
                    // The IF2 and IF3 arrangers fill the swapped buffers on purpose: rawDataIF3
                    // feeds ForwardData2 and rawDataIF2 feeds ReverseData1, so swapping these
                    // arguments would swap traces.
                    ArrangeRawDataStruct_IF2(mdMobius, mdPort2dPass, ref rawDataIF3);
                    ArrangeRawDataStruct_IF3(mdMobius, mdPort2dPass, ref rawDataIF2);
                    ArrangeRawDataStruct_IF4(mdMobius, mdPort2dPass, ref rawDataIF4);

                    // Only the first pair sets up the channel and trace headers; every later pair
                    // reuses that setup.
                    if (gettingAll4Params)
                    {
                        gettingAll4Params = false;
                        // oldMode is read before _MeasureChannel moves to the point's channel, so
                        // the check compares the previous channel's mode with the new channel's
                        // mode.
                        VNAOperationMode oldMode = Channels[_MeasureChannel].VnaOperationMode;
                        _MeasureChannel = (ChannelEnum)mdMobius.Channel;
                        measConfig = Channels[_MeasureChannel];
                        // When the first point belongs to a channel in another operation mode, the
                        // fetch handler is switched and the counts are saved so the next call can
                        // replay this data under the new mode without reading the hardware again.
                        if (oldMode != measConfig.VnaOperationMode)
                        {
                            AssignDataFetchHandler();
                            _ModeOfOperationChanged = true;
                            _tmpCountPreviousMode = tmpCount;
                            _byteCounterPreviousMode =TotalBytes;
                            _byteCounter4pPreviousMode = TotalBytes4Port;

                            // This call's outputs become the fetch's result. No record from the
                            // current buffers has been written to the streams yet, because the
                            // switch happens on the first pair.
                            GetRawTraceDataBytesFromYodaBridge(deviceIdx, out tracePointsInByteFake, out byteCount);                           
                            return;
                        }
                        else
                        {
                            TraceHeader1.TraceStartIndex = mdMobius.PointNumber;
                            TraceHeader2.TraceStartIndex = mdMobius.PointNumber;
                            TraceHeader3.TraceStartIndex = mdMobius.PointNumber;
                            TraceHeader4.TraceStartIndex = mdMobius.PointNumber;
                            // The stop index is start plus pair count minus one, clamped to the
                            // last sweep point; for example, start 95 with 10 pairs gives 104,
                            // which is clamped to 99 for a 100-point sweep.
                            TraceHeader1.TraceStopIndex = (uint)((long)TraceHeader1.TraceStartIndex + counter - 1);
                            TraceHeader2.TraceStopIndex = (uint)((long)TraceHeader2.TraceStartIndex + counter - 1);
                            TraceHeader3.TraceStopIndex = (uint)((long)TraceHeader3.TraceStartIndex + counter - 1);
                            TraceHeader4.TraceStopIndex = (uint)((long)TraceHeader4.TraceStartIndex + counter - 1);

                            if (TraceHeader1.TraceStopIndex > (measConfig.TotalNumberOfPoints - 1))
                            {
                                TraceHeader1.TraceStopIndex = measConfig.TotalNumberOfPoints - 1;
                            }
                            if (TraceHeader2.TraceStopIndex > (measConfig.TotalNumberOfPoints - 1))
                            {
                                TraceHeader2.TraceStopIndex = measConfig.TotalNumberOfPoints - 1;
                            }
                            if (TraceHeader3.TraceStopIndex > (measConfig.TotalNumberOfPoints - 1))
                            {
                                TraceHeader3.TraceStopIndex = measConfig.TotalNumberOfPoints - 1;
                            }
                            if (TraceHeader4.TraceStopIndex > (measConfig.TotalNumberOfPoints - 1))
                            {
                                TraceHeader4.TraceStopIndex = measConfig.TotalNumberOfPoints - 1;
                            }
                            // SweepCount and SweepTime are always 0 in the headers built here.
                            TraceHeader1.SweepCount = 0;
                            TraceHeader2.SweepCount = 0;
                            TraceHeader3.SweepCount = 0;
                            TraceHeader4.SweepCount = 0;
                            TraceHeader1.SweepTime = 0;
                            TraceHeader2.SweepTime = 0;
                            TraceHeader3.SweepTime = 0;
                            TraceHeader4.SweepTime = 0;
                            // Synchronize_Display is set only when a block begins at point 0,
                            // which marks the start of a new sweep.
                            if (TraceHeader1.TraceStartIndex == 0)
                            {
                                TraceHeader1.Synchronize_Display = 1;
                            }
                            else
                            {
                                TraceHeader1.Synchronize_Display = 0;
                            }
                            if (TraceHeader2.TraceStartIndex == 0)
                            {
                                TraceHeader2.Synchronize_Display = 1;
                            }
                            else
                            {
                                TraceHeader2.Synchronize_Display = 0;
                            }
                            if (TraceHeader3.TraceStartIndex == 0)
                            {
                                TraceHeader3.Synchronize_Display = 1;
                            }
                            else
                            {
                                TraceHeader3.Synchronize_Display = 0;
                            }
                            if (TraceHeader4.TraceStartIndex == 0)
                            {
                                TraceHeader4.Synchronize_Display = 1;
                            }
                            else
                            {
                                TraceHeader4.Synchronize_Display = 0;
                            }
                        }
                    }

                    int measIndex;
                    //*** Need the measurment frequency index same as VNA_FW, so use stepIndex
                    if (Channels[_ActiveChannel].SweepType == Mobius_USB_Interface.SweepType.Power)
                    {
                        // A power sweep uses a single frequency, so every point takes entry 0.
                        // Otherwise the point number indexes the list, so point 7 uses
                        // freqIndexList[7]. The sweep type comes from _ActiveChannel, but the list
                        // comes from _MeasureChannel.
                        measIndex = Channels[_MeasureChannel].freqIndexList[0];
                    }
                    else
                    {
                        measIndex = Channels[_MeasureChannel].freqIndexList[(int)mdMobius.PointNumber];
                    }
                    // An IF band of 0 selects the nominal correction tables; any other value
                    // selects the alternate tables, for both units together.
                    if (Channels[_ActiveChannel].IFBand[measIndex] == 0)
                    {
                        // Both units switch between nominal and alternate tables together; a mix
                        // of nominal and alternate tables within one point never occurs.
                        curIF_r = CurIF_r_nom;
                        curIF_i = CurIF_i_nom;

                        curIF_r_4Port = CurIF_r_nom_4Port;
                        curIF_i_4Port = CurIF_i_nom_4Port;
                    }
                    else
                    {
                        curIF_r = CurIF_r_alt;
                        curIF_i = CurIF_i_alt;

                        curIF_r_4Port = CurIF_r_alt_4Port;
                        curIF_i_4Port = CurIF_i_alt_4Port;
                    }




                    // measurementDirection is fixed to FORWARD_REVERSE above, so this range check
                    // never fails with the current code.
                    if (measurementDirection < DspConst.MEASUREMENT_DIRECTION.FORWARD ||
                                measurementDirection > DspConst.MEASUREMENT_DIRECTION.BOTH)
                    {
                        tracePointsInByteFake = new byte[1][];
                        tracePointsInByteFake[0] = null;
                        byteCount = 0;
                        return;
                    }

                    int samplesPerPoint = (int)measConfig.SamplesPerPoint;
                    // An all-zero complex value, compared with each b reading below to catch
                    // readings that are exactly zero.
                    CMPLX tmpCmplx = new CMPLX();
                    tmpCmplx.imag = tmpCmplx.real = 0;

                    TRACE_PER_POINT ForwardData1 = new TRACE_PER_POINT();
                    TRACE_PER_POINT ReverseData1 = new TRACE_PER_POINT();

                    // Raw slot i is always converted with correction entry i, and the point number
                    // is passed along with the raw data and the gain flag.
                    ConvertRawMeasData(mdMobius.PointNumber, rawDataIF1[0], mdMobius.a1GainNeeded, ref ForwardData1.a1.real, ref ForwardData1.a1.imag, curIF_r[0], curIF_i[0]);
                    // In tuning mode the converted real part is replaced by the master record's
                    // raw a1_r_0, while the imaginary part keeps its converted value.
                    if (tunningMode)
                    {
                        ForwardData1.a1.real = mdMobius.a1_r_0;
                    }
                    // Every converted imaginary part is negated before it is stored, and all
                    // sixteen readings per record follow this same rule.
                    ForwardData1.a1.imag = -ForwardData1.a1.imag;
 

                    ConvertRawMeasData(mdMobius.PointNumber, rawDataIF1[1], mdMobius.b1GainNeeded, ref ForwardData1.b1.real, ref ForwardData1.b1.imag, curIF_r[1], curIF_i[1]);
                    ForwardData1.b1.imag = -ForwardData1.b1.imag;

                    ConvertRawMeasData(mdMobius.PointNumber, rawDataIF1[2], mdMobius.b2GainNeeded, ref ForwardData1.b2.real, ref ForwardData1.b2.imag, curIF_r[2], curIF_i[2]);
                    ForwardData1.b2.imag = -ForwardData1.b2.imag;

                    ConvertRawMeasData(mdMobius.PointNumber, rawDataIF1[3], mdMobius.a2GainNeeded, ref ForwardData1.a2.real, ref ForwardData1.a2.imag, curIF_r[3], curIF_i[3]);
                    ForwardData1.a2.imag = -ForwardData1.a2.imag;

                    // Indices 4 to 7 hold the second unit's receivers, so they use that unit's
                    // gain flags and the 4-port correction tables.
                    ConvertRawMeasData(mdMobius.PointNumber, rawDataIF1[4], mdPort2dPass.a1GainNeeded, ref ForwardData1.a3.real, ref ForwardData1.a3.imag, curIF_r_4Port[0], curIF_i_4Port[0]);
                    if (tunningMode)
                    {
                        ForwardData1.a3.real = mdMobius.a1_r_0;
                    }
                    ForwardData1.a3.imag = -ForwardData1.a3.imag;

                    ConvertRawMeasData(mdMobius.PointNumber, rawDataIF1[5], mdPort2dPass.b1GainNeeded, ref ForwardData1.b3.real, ref ForwardData1.b3.imag, curIF_r_4Port[1], curIF_i_4Port[1]);
                    ForwardData1.b3.imag = -ForwardData1.b3.imag;

                    ConvertRawMeasData(mdMobius.PointNumber, rawDataIF1[6], mdPort2dPass.b2GainNeeded, ref ForwardData1.b4.real, ref ForwardData1.b4.imag, curIF_r_4Port[2], curIF_i_4Port[2]);
                    ForwardData1.b4.imag = -ForwardData1.b4.imag;

                    ConvertRawMeasData(mdMobius.PointNumber, rawDataIF1[7], mdPort2dPass.a2GainNeeded, ref ForwardData1.a4.real, ref ForwardData1.a4.imag, curIF_r_4Port[3], curIF_i_4Port[3]);
                    ForwardData1.a4.imag = -ForwardData1.a4.imag;

                    // 4 port solution dividing by zero errors
                    if ((ForwardData1.b1).Equals(tmpCmplx))
                        ForwardData1.b1.real = 1e-20f;

                    // Only an exact zero in both parts triggers the guard. The real part then
                    // becomes 1e-20 and the imaginary part stays 0, so the value is never exactly
                    // zero. Only the b receivers are guarded, and the a receivers pass through as
                    // converted.
                    if ((ForwardData1.b2).Equals(tmpCmplx))
                        ForwardData1.b2.real = 1e-20f;

                    if ((ForwardData1.b3).Equals(tmpCmplx))
                        ForwardData1.b3.real = 1e-20f;

                    if ((ForwardData1.b4).Equals(tmpCmplx))
                        ForwardData1.b4.real = 1e-20f;


                    ConvertRawMeasData(mdMobius.PointNumber, rawDataIF2[0], mdMobius.a1GainNeeded, ref ReverseData1.a1.real, ref ReverseData1.a1.imag, curIF_r[0], curIF_i[0]);
                    if (tunningMode)
                    {
                        ReverseData1.a1.real = mdMobius.a1_r_0;
                    }
                    ReverseData1.a1.imag = -ReverseData1.a1.imag;

                    ConvertRawMeasData(mdMobius.PointNumber, rawDataIF2[1], mdMobius.b1GainNeeded, ref ReverseData1.b1.real, ref ReverseData1.b1.imag, curIF_r[1], curIF_i[1]);
                    ReverseData1.b1.imag = -ReverseData1.b1.imag;

                    ConvertRawMeasData(mdMobius.PointNumber, rawDataIF2[2], mdMobius.b2GainNeeded, ref ReverseData1.b2.real, ref ReverseData1.b2.imag, curIF_r[2], curIF_i[2]);
                    ReverseData1.b2.imag = -ReverseData1.b2.imag;

                    ConvertRawMeasData(mdMobius.PointNumber, rawDataIF2[3], mdMobius.a2GainNeeded, ref ReverseData1.a2.real, ref ReverseData1.a2.imag, curIF_r[3], curIF_i[3]);
                    ReverseData1.a2.imag =-ReverseData1.a2.imag;

                    ConvertRawMeasData(mdMobius.PointNumber, rawDataIF2[4], mdPort2dPass.a1GainNeeded, ref ReverseData1.a3.real, ref ReverseData1.a3.imag, curIF_r_4Port[0], curIF_i_4Port[0]);
                    if (tunningMode)
                    {
                        ReverseData1.a3.real = mdMobius.a1_r_0;
                    }
                    ReverseData1.a3.imag = -ReverseData1.a3.imag;

                    ConvertRawMeasData(mdMobius.PointNumber, rawDataIF2[5], mdPort2dPass.b1GainNeeded, ref ReverseData1.b3.real, ref ReverseData1.b3.imag, curIF_r_4Port[1], curIF_i_4Port[1]);
                    ReverseData1.b3.imag = -ReverseData1.b3.imag;

                    ConvertRawMeasData(mdMobius.PointNumber, rawDataIF2[6], mdPort2dPass.b2GainNeeded, ref ReverseData1.b4.real, ref ReverseData1.b4.imag, curIF_r_4Port[2], curIF_i_4Port[2]);
                    ReverseData1.b4.imag = -ReverseData1.b4.imag;

                    ConvertRawMeasData(mdMobius.PointNumber, rawDataIF2[7], mdPort2dPass.a2GainNeeded, ref ReverseData1.a4.real, ref ReverseData1.a4.imag, curIF_r_4Port[3], curIF_i_4Port[3]);
                    ReverseData1.a4.imag = -ReverseData1.a4.imag;

                    // 4 port solution not dividing by zero errors
                    if ((ReverseData1.b1).Equals(tmpCmplx))
                        ReverseData1.b1.real = 1e-20f;

                    if ((ReverseData1.b2).Equals(tmpCmplx))
                        ReverseData1.b2.real = 1e-20f;

                    if ((ReverseData1.b3).Equals(tmpCmplx))
                        ReverseData1.b3.real = 1e-20f;

                    if ((ReverseData1.b4).Equals(tmpCmplx))
                         ReverseData1.b4.real = 1e-20f;

                    // The dc fields are always written as zero in the records built here.
                    ForwardData1.dc1 = ForwardData1.dc2 = 0;
                    ReverseData1.dc1 = ReverseData1.dc2 = 0;

                    ForwardData1.measurementDirection = (ushort)measurementDirection;
                    ReverseData1.measurementDirection = (ushort)measurementDirection;

                    // Only the first sizeof(TRACE_PER_POINT) bytes of each serialized array are
                    // written, so every stream grows by exactly one record size per pair.
                    byte[] dataArray1 = RawSerializeEx(ForwardData1);
                    byte[] dataArray2 = RawSerializeEx(ReverseData1);

                    // Stream M1 holds ForwardData1, M2 ReverseData1, M3 ForwardData2 and M4
                    // ReverseData2. The buffers are built in the order M1, M3, M2, M4.
                    mstrM1.Write(dataArray1, 0, sizeof(TRACE_PER_POINT));
                    mstrM2.Write(dataArray2, 0, sizeof(TRACE_PER_POINT));

                    // The second forward and reverse records come from the rawDataIF3 and
                    // rawDataIF4 buffers and follow the same per-receiver steps as the first pair.
                    TRACE_PER_POINT ForwardData2 = new TRACE_PER_POINT();
                    TRACE_PER_POINT ReverseData2 = new TRACE_PER_POINT();

                    ConvertRawMeasData(mdMobius.PointNumber, rawDataIF3[0], mdMobius.a1GainNeeded, ref ForwardData2.a1.real, ref ForwardData2.a1.imag, curIF_r[0], curIF_i[0]);
                    ForwardData2.a1.imag = -ForwardData2.a1.imag;

                    ConvertRawMeasData(mdMobius.PointNumber, rawDataIF3[1], mdMobius.b1GainNeeded, ref ForwardData2.b1.real, ref ForwardData2.b1.imag, curIF_r[1], curIF_i[1]);
                    ForwardData2.b1.imag = -ForwardData2.b1.imag;

                    ConvertRawMeasData(mdMobius.PointNumber, rawDataIF3[2], mdMobius.b2GainNeeded, ref ForwardData2.b2.real, ref ForwardData2.b2.imag, curIF_r[2], curIF_i[2]);
                    ForwardData2.b2.imag = -ForwardData2.b2.imag;

                    ConvertRawMeasData(mdMobius.PointNumber, rawDataIF3[3], mdMobius.a2GainNeeded, ref ForwardData2.a2.real, ref ForwardData2.a2.imag, curIF_r[3], curIF_i[3]);
                    // In these two records, tuning mode overrides a2 and a4 instead of a1 and a3,
                    // and a4 takes the slave record's a1_r_0 rather than the master's.
                    if (tunningMode)
                    {
                        ForwardData2.a2.real = mdMobius.a1_r_0;
                    }
                    ForwardData2.a2.imag = -ForwardData2.a2.imag;

                    ConvertRawMeasData(mdMobius.PointNumber, rawDataIF3[4], mdPort2dPass.a1GainNeeded, ref ForwardData2.a3.real, ref ForwardData2.a3.imag, curIF_r_4Port[0], curIF_i_4Port[0]);
                    ForwardData2.a3.imag = -ForwardData2.a3.imag;

                    ConvertRawMeasData(mdMobius.PointNumber, rawDataIF3[5], mdPort2dPass.b1GainNeeded, ref ForwardData2.b3.real, ref ForwardData2.b3.imag, curIF_r_4Port[1], curIF_i_4Port[1]);
                    ForwardData2.b3.imag = -ForwardData2.b3.imag;

                    ConvertRawMeasData(mdMobius.PointNumber, rawDataIF3[6], mdPort2dPass.b2GainNeeded, ref ForwardData2.b4.real, ref ForwardData2.b4.imag, curIF_r_4Port[2], curIF_i_4Port[2]);
                    ForwardData2.b4.imag = -ForwardData2.b4.imag;

                    ConvertRawMeasData(mdMobius.PointNumber, rawDataIF3[7], mdPort2dPass.a2GainNeeded, ref ForwardData2.a4.real, ref ForwardData2.a4.imag, curIF_r_4Port[3], curIF_i_4Port[3]);
                    if (tunningMode)
                    {
                        ForwardData2.a4.real = mdPort2dPass.a1_r_0;
                    }
                    ForwardData2.a4.imag = -ForwardData2.a4.imag;

                    // 4-port solution not dividing by zero errors
                    if ((ForwardData2.b1).Equals(tmpCmplx))
                        ForwardData2.b1.real = 1e-20f;

                    if ((ForwardData2.b2).Equals(tmpCmplx))
                        ForwardData2.b2.real = 1e-20f;

                    if ((ForwardData2.b3).Equals(tmpCmplx))
                        ForwardData2.b3.real = 1e-20f;

                    if ((ForwardData2.b4).Equals(tmpCmplx))
                        ForwardData2.b4.real = 1e-20f;

                    ConvertRawMeasData(mdMobius.PointNumber, rawDataIF4[0], mdMobius.a1GainNeeded, ref ReverseData2.a1.real, ref ReverseData2.a1.imag, curIF_r[0], curIF_i[0]);
                    ReverseData2.a1.imag = -ReverseData2.a1.imag;

                    ConvertRawMeasData(mdMobius.PointNumber, rawDataIF4[1], mdMobius.b1GainNeeded, ref ReverseData2.b1.real, ref ReverseData2.b1.imag, curIF_r[1], curIF_i[1]);
                    ReverseData2.b1.imag = -ReverseData2.b1.imag;

                    ConvertRawMeasData(mdMobius.PointNumber, rawDataIF4[2], mdMobius.b2GainNeeded, ref ReverseData2.b2.real, ref ReverseData2.b2.imag, curIF_r[2], curIF_i[2]);
                    ReverseData2.b2.imag = -ReverseData2.b2.imag;

                    ConvertRawMeasData(mdMobius.PointNumber, rawDataIF4[3], mdMobius.a2GainNeeded, ref ReverseData2.a2.real, ref ReverseData2.a2.imag, curIF_r[3], curIF_i[3]);
                    if (tunningMode)
                    {
                        ReverseData2.a2.real = mdMobius.a1_r_0;
                    }
                    ReverseData2.a2.imag = -ReverseData2.a2.imag;

                    ConvertRawMeasData(mdMobius.PointNumber, rawDataIF4[4], mdPort2dPass.a1GainNeeded, ref ReverseData2.a3.real, ref ReverseData2.a3.imag, curIF_r_4Port[0], curIF_i_4Port[0]);
                    ReverseData2.a3.imag = -ReverseData2.a3.imag;

                    ConvertRawMeasData(mdMobius.PointNumber, rawDataIF4[5], mdPort2dPass.b1GainNeeded, ref ReverseData2.b3.real, ref ReverseData2.b3.imag, curIF_r_4Port[1], curIF_i_4Port[1]);
                    ReverseData2.b3.imag = -ReverseData2.b3.imag;

                    ConvertRawMeasData(mdMobius.PointNumber, rawDataIF4[6], mdPort2dPass.b2GainNeeded, ref ReverseData2.b4.real, ref ReverseData2.b4.imag, curIF_r_4Port[2], curIF_i_4Port[2]);
                    ReverseData2.b4.imag = -ReverseData2.b4.imag;

                    ConvertRawMeasData(mdMobius.PointNumber, rawDataIF4[7], mdPort2dPass.a2GainNeeded, ref ReverseData2.a4.real, ref ReverseData2.a4.imag, curIF_r_4Port[3], curIF_i_4Port[3]);
                    if (tunningMode)
                    {
                        ReverseData2.a4.real = mdPort2dPass.a1_r_0;
                    }
                    ReverseData2.a4.imag = -ReverseData2.a4.imag;

                    // 4port solution shouldn't divide by zero errors
                    if ((ReverseData2.b1).Equals(tmpCmplx))
                        ReverseData2.b1.real = 1e-20f;

                    if ((ReverseData2.b2).Equals(tmpCmplx))
                        ReverseData2.b2.real = 1e-20f;

                    if ((ReverseData2.b3).Equals(tmpCmplx))
                        ReverseData2.b3.real = 1e-20f;

                    if ((ReverseData2.b4).Equals(tmpCmplx))
                        ReverseData2.b4.real = 1e-20f;

                    ForwardData2.dc1 = ForwardData2.dc2 = 0;
                    ReverseData2.dc1 = ReverseData2.dc2 = 0;


                    ForwardData2.measurementDirection = (ushort)measurementDirection;
                    ReverseData2.measurementDirection = (ushort)measurementDirection;

                    byte[] dataArray3 = RawSerializeEx(ForwardData2);
                    byte[] dataArray4 = RawSerializeEx(ReverseData2);

                    mstrM3.Write(dataArray3, 0, sizeof(TRACE_PER_POINT));
                    mstrM4.Write(dataArray4, 0, sizeof(TRACE_PER_POINT));

                    // Stops at the sweep's last point even when pairs are still queued; any
                    // leftover records are dropped.
                    if (mdMobius.PointNumber == (measConfig.TotalNumberOfPoints - 1))
                        break;
                }
                // Each returned buffer is 48 bytes of message header, then the trace header, then
                // the point records. For example, a 64-byte trace header and 640 bytes of points
                // would give a 752-byte buffer and 176 segment words.
                uint msgHeaderSize = 48;
                uint structSize1 = (uint)sizeof(TRACE_HEAD);
                // The payload size counts only the points written to the streams.
                uint structSize = (uint)mstrM1.Length;
                // One message header is shared by all four buffers; only the trace header's
                // Refchannel differs between them.
                pcMsg.m_channel_Num = (uint)_MeasureChannel;
                pcMsg.m_Id = 0;
                pcMsg.m_Type = (uint)DspConst.COMMAND_TYPE.DSP_DATA_COMMAND;
                pcMsg.m_Start_Segment = 0;
                pcMsg.m_Status =(uint) DspConst.DSP_DATA_STATUS.DSP_NEW_DATA;
                pcMsg.m_SubStatus = (uint)DspConst.DSP_NEW_DATA_SUBSTATUS.DSP_MEASUREMENT_DATA;
                pcMsg.m_Value = (double)DspConst.DSP_VNA_DATA_TYPE.DSP_S_PARAMETER; // S Parameter measurement values.
                pcMsg.m_Value_Type = DspConst.DSP_DATA_TYPE.DSP_TRACE_DATA; // data value type. (trace data or power sweep axis value.
                pcMsg.m_Remain_Segment_Words = 0;
                totalUintSize = structSize1 + structSize;
                // Segment words count 4-byte words of the trace header plus point data; the
                // 48-byte message header is not included.
                pcMsg.m_Segment_Words = totalUintSize / 4;
                uint totalBufferSize = msgHeaderSize + structSize1 + structSize;
                uint dummy = 4;
                // Four trace buffers are returned, one per reference port from 0 to 3, and each
                // one is the same size.
                tracePointsInByteFake = new byte[dummy][];
                dummy = 0;
                tracePointsInByteFake[dummy] = new byte[totalBufferSize];
                TraceHeader1.Refchannel = (PORT_NUM_TYPE)0;
                // ConstructTraceData is given the message header, the trace header, a stream and
                // the preallocated buffer. Buffer 1 is paired with mstrM3 and buffer 2 with
                // mstrM2, so reference ports 1 and 2 receive ForwardData2 and ReverseData1.
                ConstructTraceData(TraceHeader1, pcMsg, mstrM1, tracePointsInByteFake[dummy], structSize);
                dummy = 1;
                tracePointsInByteFake[dummy] = new byte[totalBufferSize];
                TraceHeader2.Refchannel = (PORT_NUM_TYPE)1;
                ConstructTraceData(TraceHeader2, pcMsg, mstrM3, tracePointsInByteFake[dummy], structSize);
                dummy = 2;
                tracePointsInByteFake[dummy] = new byte[totalBufferSize];
                TraceHeader3.Refchannel = (PORT_NUM_TYPE)2;
                ConstructTraceData(TraceHeader3, pcMsg, mstrM2, tracePointsInByteFake[dummy], structSize);
                dummy = 3;
                tracePointsInByteFake[dummy] = new byte[totalBufferSize];
                TraceHeader4.Refchannel = (PORT_NUM_TYPE)3;
                ConstructTraceData(TraceHeader4, pcMsg, mstrM4, tracePointsInByteFake[dummy], structSize);
            }
            else
            {
                // No points were available, either from the hardware or from a saved mode change,
                // so the caller gets one null buffer and byteCount 0.
                tracePointsInByteFake = new byte[1][];
                tracePointsInByteFake[0] = null;
            }
            // Reports header plus point bytes without the message header. Empty returns leave this
            // at 0.
            byteCount = totalUintSize;
        }

        #endregion Protected Methods

        #region Private Methods
        static DateTime TimeofLastUSBPoll = DateTime.Now;
        static DateTime TimeofLastUSBPollDC = DateTime.Now;
        /// <summary>
        /// Static, so this flag is shared by every instance of the class.
        /// </summary>
        static bool _FirstTimeDataCollect = true;

        /// <summary>
        /// The signature matches FetchMobiusTraceData and GetRawTraceDataBytesFromYodaBridge, so
        /// either method can be bound to this delegate.
        /// </summary>
        private delegate void GetPCIeTraceData(uint idx, out byte[][] tracePoints, out uint byteCount);
        private static bool _MasterCallbackReceived = false;
        /// <summary>
        /// Static and shared by every instance; the fetch reads and clears it only while holding
        /// AccessLock, so each callback allows exactly one fetch to go ahead.
        /// </summary>
        private static bool _SlaveCallbackReceived = false;
       #endregion
       
    }
}
