/*
 * Reads and writes firmware version and calibration numbers through the Krakatoa driver, and turns
 * one batch of raw receiver samples into byte blocks for port 1 and port 2 traces. The version
 * calls first send a four-byte size word to the scratch message and then send or query the version
 * itself; reads go through WD_Driver_Get_Data or WD_Driver_Read_Byte while holding AccessLock.
 * FetchMobiusTraceData pulls point structs out of DataBuffer with TranslateRawData, splits each
 * with ArrangeRawDataStruct and ArrangeRawDataStruct_2, converts them to complex values and packs
 * a header plus point data per port. It shares ByteCounter, TotalBytes, Channels and the
 * previous-mode fields with the rest of DataFilter, so a mode change saves the batch position and
 * hands off to GetRawTraceDataBytesFromYodaBridge.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Mobius_USB_Interface;
using RalleRa;
using static RalleRa.DspConst;
using SweepType = Mobius_USB_Interface.SweepType;
using AC_MiddleTierPublic;
using System.Threading;
using BrireZo;
using DriverConstants;
using DriverWrapper_Krakatoa;
using System.IO;
using System.Runtime.InteropServices;

namespace Mobius_USB_Interface_Krakatoa
{
    public partial class DataFilter : IDataFilter, IMobius, IAdditionalMobiusInterfaces
    {

        #region Variables
        /// <summary>
        /// Same shape as FetchMobiusTraceData: an array of byte blocks, one per port, plus a byte
        /// count.
        /// </summary>
        private delegate void GetPCIeTraceData(out byte[][] tracePoints, out uint byteCount);

        #endregion Variables

        #region Functions

        #region Public Functions

        /// <summary>
        /// Queries one version number from a device and returns the driver read status. The version
        /// is decoded from the first four bytes read back. A failed size or query write throws
        /// "Version Query failed" instead of returning false.
        /// </summary>
        public bool GetVersionInfo(Device device, VersionInfo versionOf, ref uint version)
        {
            bool success = false;
            try
            {
                int numBytes = 0;
                byte[] Data = null;
                byte[] Data2 = null;
                // Any versionOf value without a case below keeps this backplane query.
                var messageType = MessageType.ISR_NIOS_RETURN_BPREV_VERSION;

                switch (versionOf)
                {
                    case VersionInfo.ALC: messageType = MessageType.ISR_NIOS_RETURN_ALC_CAL_VERSION; break;
                    case VersionInfo.LO: messageType = MessageType.ISR_NIOS_RETURN_LO_CAL_VERSION; break;
                    case VersionInfo.BackPlane: messageType = MessageType.ISR_NIOS_RETURN_BPREV_VERSION; break;
                }

                List<byte> ByteList = new List<byte>();

                Data = null;
                // Marshal.SizeOf of a uint is 4, so the payload is the integer 4 as four bytes in
                // machine byte order.
                Data = BitConverter.GetBytes(Marshal.SizeOf(version));

                foreach (byte bt in Data)
                    ByteList.Add(bt);

                Data2 = ByteList.ToArray();

                numBytes = Data2.Length;//numBytes = 4 bytes
                // Sends the expected reply size to the scratch message before the query.
                success = WriteMessageData((uint)device, CommandType.CONFIG, MessageType.ISR_SCRATCH_8_INT_CONFIG, ref Data2, ref numBytes);
                // Now read it back...
               

                Data2 = null;

                int dataReadSize = Marshal.SizeOf(version);
                Data2 = new byte[dataReadSize];

                // The query goes out only if the size write succeeded. A failure at either step
                // takes the throwing branch below.
                if (success)
                    success = WriteMessage((uint)device, CommandType.QUERY, messageType);

                numBytes = Marshal.SizeOf(version);

                byte[] dataReadBuf = new byte[numBytes];

                if (success)
                {
                    try
                    {
                        Data = new Byte[4];
                        // AccessLock keeps this read from interleaving with the other driver calls
                        // in the class that take the same lock.
                        lock (AccessLock)
                        {
                            if (DriverWrapper_Krakatoa.KrakatoaDriverWrapper.WD_Driver_Get_Data((uint)device, dataReadBuf, 0, ref numBytes, 0) != WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                            {
                                success = false;
                            }
                            else { success = true; }
                        }

                        // BitConverter reads the four bytes in machine order. For example, on a
                        // little-endian host the bytes 01 02 00 00 become 0x0201 = 513.
                        version = BitConverter.ToUInt32(dataReadBuf, 0);

                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }
                else
                    throw new Exception("Version Query failed");
            }
            catch (Exception)
            {
                throw;
            }

            // Reaches here only when both writes succeeded, so the result is the read status
            // alone.
            return success;
        }



        /// <summary>
        /// Sends an ALC calibration version to the device in two CONFIG writes: the size word, then
        /// the four version bytes. The returned value is the outcome of the second write only.
        /// </summary>
        public virtual Boolean SendALCCalVersionInfo(UInt32 deviceIdx, uint alccalversion)
        {
            bool success = false;
            try
            {
                int numBytes = 0;
                byte[] Data = null;
                byte[] Data2 = null;
                Data = null;
                List<byte> ByteList = new List<byte>();

                Data = BitConverter.GetBytes(Marshal.SizeOf(alccalversion));

                foreach (byte bt in Data)
                    ByteList.Add(bt);

                Data2 = ByteList.ToArray();

                numBytes = Data2.Length;//numBytes = 4 bytes
                // The result of this size write is not checked, so the version write below is sent
                // whatever it returns.
                WriteMsgData(CommandType.CONFIG, MessageType.ISR_SCRATCH_8_INT_CONFIG, ref Data2, ref numBytes);
                // Now read it back...
                Data2 = null;
                Data = null;

                ByteList.Clear();
                // The version is sent in machine byte order, matching how GetVersionInfo decodes
                // the reply.
                Data = BitConverter.GetBytes(alccalversion);

                foreach (byte bt in Data)
                    ByteList.Add(bt);

                Data2 = ByteList.ToArray();

                numBytes = Data2.Length;//numBytes = 4 bytes
                success = WriteMsgData(CommandType.CONFIG, MessageType.ISR_NIOS_GET_ALC_CAL_VERSION, ref Data2, ref numBytes);
            }
            catch (Exception)
            {
                throw;
            }

            return success;
        }



        /// <summary>
        /// Reads the ALC calibration version back. The return value is the outcome of the QUERY
        /// send; the outcome of the data read is kept only in success2 and is not returned.
        /// </summary>
        public virtual Boolean GetALCCalVersionInfo(Device device, ref uint alccalversion)
        {
            bool success = false;
            try
            {
                bool success2 = false;
                int numBytes = 0;
                byte[] Data = null;
                byte[] Data2 = null;
                Data = null;
                List<byte> ByteList = new List<byte>();

                Data = BitConverter.GetBytes(Marshal.SizeOf(alccalversion));

                foreach (byte bt in Data)
                    ByteList.Add(bt);

                Data2 = ByteList.ToArray();

                numBytes = Data2.Length;//numBytes = 4 bytes
                success2 = WriteMsgData(CommandType.CONFIG, MessageType.ISR_SCRATCH_8_INT_CONFIG, ref Data2, ref numBytes);
                // Now read it back...
                Data2 = null;

                int dataReadSize = Marshal.SizeOf(alccalversion);
                Data2 = new byte[dataReadSize];

                // If the size write failed, success stays false and no read is attempted.
                if (success2)
                    success = WriteMsgOnly(CommandType.QUERY, MessageType.ISR_NIOS_RETURN_ALC_CAL_VERSION);               

                numBytes = Marshal.SizeOf(alccalversion);

                byte[] DataReadBuff = new byte[numBytes];
                if (success2)
                {
                    try
                    {
                        Data = new Byte[4];
                        lock (AccessLock)
                        {
                            // The device index for this read comes from the field aa rather than
                            // from the device parameter.
                            if (DriverWrapper_Krakatoa.KrakatoaDriverWrapper.WD_Driver_Get_Data(aa, DataReadBuff, 0, ref numBytes, 0) != WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                            {
                                success2 = false;
                            }
                            else { success2 = true; }

                        }

                        // The value is taken from the buffer as soon as the driver call returns.
                        alccalversion = BitConverter.ToUInt32(DataReadBuff, 0);

                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }

            }
            catch (Exception)
            {
                throw;
            }

            return success;
        }



        /// <summary>
        /// Same two-write sequence as SendALCCalVersionInfo, but the payload goes to the LO
        /// calibration message. No device index is taken.
        /// </summary>
        public virtual Boolean SendLOCalVersionInfo(UInt32 localversion)
        {
            bool success = false;
            try
            {
                int numBytes = 0;
                byte[] Data = null;
                byte[] Data2 = null;
                Data = null;
                List<byte> ByteList = new List<byte>();

                Data = BitConverter.GetBytes(Marshal.SizeOf(localversion));

                foreach (byte bt in Data)
                    ByteList.Add(bt);

                Data2 = ByteList.ToArray();

                numBytes = Data2.Length;//numBytes = 4 bytes
                WriteMsgData(CommandType.CONFIG, MessageType.ISR_SCRATCH_8_INT_CONFIG, ref Data2, ref numBytes);
                Data2 = null;
                Data = null;

                ByteList.Clear();

                Data = BitConverter.GetBytes(localversion);

                foreach (byte bt in Data)
                    ByteList.Add(bt);

                Data2 = ByteList.ToArray();

                numBytes = Data2.Length;//numBytes = 4 bytes
                success = WriteMsgData(CommandType.CONFIG, MessageType.ISR_NIOS_GET_LO_CAL_VERSION, ref Data2, ref numBytes);
            }
            catch (Exception)
            {
                throw;
            }

            return success;
        }

        /// <summary>
        /// Mirrors GetALCCalVersionInfo for the LO calibration version. The result is the QUERY
        /// send status, and localversion is filled only when the size write succeeded.
        /// </summary>
        public virtual Boolean GetLOCalVersionInfo(ref uint localversion)
        {
            bool success = false;
            try
            {
                bool success2 = false;
                int numBytes = 0;
                byte[] Data = null;
                byte[] Data2 = null;
                Data = null;
                List<byte> ByteList = new List<byte>();

                Data = BitConverter.GetBytes(Marshal.SizeOf(localversion));

                foreach (byte bt in Data)
                    ByteList.Add(bt);

                Data2 = ByteList.ToArray();

                numBytes = Data2.Length;//numBytes = 4 bytes
                success2 = WriteMsgData(CommandType.CONFIG, MessageType.ISR_SCRATCH_8_INT_CONFIG, ref Data2, ref numBytes);
                // Now read it back...
                Data2 = null;

                int dataReadSize = Marshal.SizeOf(localversion);
                Data2 = new byte[dataReadSize];

                if (success2)
                    success = WriteMsgOnly(CommandType.QUERY, MessageType.ISR_NIOS_RETURN_LO_CAL_VERSION);

                numBytes = Marshal.SizeOf(localversion);

                byte[] DataReadBuff = new byte[numBytes];
                if (success2)
                {
                    try
                    {
                        Data = new Byte[4];
                        lock (AccessLock)
                        {
                            if (DriverWrapper_Krakatoa.KrakatoaDriverWrapper.WD_Driver_Get_Data(aa, DataReadBuff, 0, ref numBytes, 0) != WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                            {
                                success2 = false;
                            }
                            else { success2 = true; }

                        }
                        localversion = BitConverter.ToUInt32(DataReadBuff, 0);
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }

            }
            catch (Exception)
            {
                throw;
            }

            return success;
        }

        /// <summary>
        /// Builds an int from four bytes, least significant first; it always returns true. For
        /// bytes 04 03 02 xx, the low three give 0x04 + 0x0300 + 0x020000 = 0x020304, and Data[3]
        /// is added shifted left by NUM_PERIOD_BIT24. Data must hold at least four bytes.
        /// </summary>
        protected bool getNIOSFPGAVersion(byte[] Data, ref int NIOSFPGAVersion)
        {
            NIOSFPGAVersion = Data[0] & 0xFF;
            NIOSFPGAVersion += (Data[1] & 0xFF) << 8;
            NIOSFPGAVersion += (Data[2] & 0xFF) << 16;
            NIOSFPGAVersion += (Data[3] & 0xFF) << NUM_PERIOD_BIT24;

            return true;
        }

        /// <summary>
        /// Reads numBytes consecutive register-RAM bytes into Data, starting at the address
        /// regRamRequest. Byte k comes from address regRamRequest + k. With numBytes 0 nothing is
        /// read and false is returned.
        /// </summary>
        protected Boolean ReadData(UInt32 deviceIdx, RegRamType regRamRequest, ref Byte[] Data, Int32 numBytes)
        {
            bool success = false;
            Int32 k;
            // The lock covers the whole run of byte reads, so another locked driver call cannot
            // fall between two bytes.
            lock (AccessLock)
            {
                for (k = 0; k < numBytes; k++)
                {
                    if (DriverWrapper_Krakatoa.KrakatoaDriverWrapper.WD_Driver_Read_Byte(deviceIdx, WD_Driver_Request_Mode.REQUEST_REGISTER_RAM, (UInt32)((Int32)regRamRequest + k), ref Data[k]) != DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                        success = false;
                    else
                        success = true;
                }
            }

            return success;
        }

        /// <summary>
        /// Fills USBVersion from the NIOS version bytes and rainbowVersion from the FPGA version
        /// bytes, both on device 0. VerHeader is left at 0. The FPGA read is attempted only after
        /// the NIOS read succeeds.
        /// </summary>
        public virtual bool GetVersionNumbers(ref Int32 USBVersion, ref Int32 rainbowVersion, ref Int32 VerHeader, ref Boolean fwVersionsCompatible)
        {
            Byte[] tempData = new Byte[4];
            USBVersion = 0;
            rainbowVersion = 0;
            VerHeader = 0;
            Boolean success = false;

            //  Assume we are talking to the D1 board, so make
            //  sure fwVersionsCompatible gets set to true.
            fwVersionsCompatible = true;

            //  First try to read from the D1 board...
            success = ReadData(0, RegRamType.NIOS_VERSION_NUMBER_0, ref tempData, 4);
            if (success)
            {
                getNIOSFPGAVersion(tempData, ref USBVersion);
                // tempData is reused, so the NIOS bytes are overwritten once they have been
                // decoded.
                success = ReadData(0, RegRamType.FPGA_VERSION_NUMBER_0, ref tempData, 4);
                if (success)
                {
                    getNIOSFPGAVersion(tempData, ref rainbowVersion);
                }
            }
            return success;
        }

        /// <summary>
        /// Write-only property. It just stores the flag in isRFPowerOff and sends nothing to the
        /// device.
        /// </summary>
        public virtual Boolean RFPowerOffState
        {
            set
            {
                isRFPowerOff = value;
            }
        }


        /// <summary>
        /// Sends a single EXEC command to device 0 and returns whether the write succeeded.
        /// </summary>
        public virtual Boolean SwitchOffRFPower()
        {
            bool success = false;
            success = WriteMessage(0, CommandType.EXEC, MessageType.ISR_TURN_OFF_RF_POWER);
            return success;
        }

        /// <summary>
        /// Always returns false and does not contact the device; ResumeSweep below does the same.
        /// </summary>
        public bool PauseSweep()
        {
            return false;

        }

        public bool ResumeSweep()
        {

            return false;
        }

        /// <summary>
        /// Turns one batch of raw points into two blocks, block 0 for port 1 and block 1 for port
        /// 2. Each block is 48 bytes, then a TRACE_HEAD, then one TRACE_PER_POINT per point.
        /// byteCount is the head size plus the point data size. With no points, the result is a
        /// single null entry and byteCount 0.
        /// </summary>
        protected unsafe virtual void FetchMobiusTraceData(out byte[][] tracePointsInByteFake, out uint byteCount)
        {
            int measPerPointCount;
            int MeasPointCount = 0;
            UInt32 totalNumOfPoints = 0;
            byteCount = 0;
            TRACE_HEAD TraceHeaderInfoEx = new TRACE_HEAD();
            PCMSG_HEADER headerEx = new PCMSG_HEADER();
            UInt32 totalBytesFrombyteCount = 0;
            UInt32 i_tempPoints = 0;
            MemoryStream port1 = new MemoryStream();
            MemoryStream port2 = new MemoryStream();
            Queue<KrakatoaMeasurementData4PortMobius> localQueue = null;

            // After a mode change the previous call already has the raw batch, so GetRawData is
            // skipped once and the flag is cleared.
            if (!_ModeOfOperationChanged)
                GetRawData(ref MeasPointCount);
            else
                _ModeOfOperationChanged = false;

            if (MeasPointCount > 0 || _tmpCountPreviousMode > 0)
            {
                // Restores the count and buffer position saved on a mode change, so the same
                // points are decoded again from the start of the buffer.
                if (_tmpCountPreviousMode > 0)
                {
                    MeasPointCount = _tmpCountPreviousMode;
                    _tmpCountPreviousMode = 0;
                    ByteCounter = _byteCounterPreviousMode;
                    _byteCounterPreviousMode = 0;
                }

                MeasureConfigClass tmpChannel = Channels[_MeasureChannel]; 

                totalBytesFrombyteCount = ((UInt32)MeasPointCount);
                totalNumOfPoints = totalBytesFrombyteCount;
              
                // Capacity is the point count plus some slack; the queue never needs more than
                // totalNumOfPoints entries.
                localQueue = new Queue<KrakatoaMeasurementData4PortMobius>((int)totalBytesFrombyteCount + 21);
                      

                // Decodes one point struct per pass until the queue holds every point in the
                // batch.
                do
                {
                    try
                    {
                        KrakatoaMeasurementData4PortMobius MeasPoint = new KrakatoaMeasurementData4PortMobius();

                        // In the TranslateRawData shown here the result is always true. A continue
                        // inside do-while jumps to the loop condition.
                        if (!TranslateRawData(ref MeasPoint))
                        {
                            tracePointsInByteFake = new byte[1][];
                            tracePointsInByteFake[0] = null;
                            byteCount = 0;
                            continue;
                        }

                        MTEnum.ChannelEnum CurMeasureChannel = (MTEnum.ChannelEnum)MeasPoint.Channel;

                        // A channel that has processed no points should start at point 0. If the
                        // batch starts anywhere else, the sweep is stopped, but the point is still
                        // queued.
                        if (Channels[CurMeasureChannel].NumberOfPointsProcessed == 0 && MeasPoint.PointNumber != 0)
                        {                          

                            tracePointsInByteFake = new byte[1][];
                            tracePointsInByteFake[0] = null;

                            StopSweep();

                            Thread.Sleep(1);
                            byteCount = 0;
                        }
                        // Records how far this channel has got. For example, after point 4 it
                        // holds 5.
                        Channels[CurMeasureChannel].NumberOfPointsProcessed = MeasPoint.PointNumber + 1;

                        localQueue.Enqueue(MeasPoint);
                      
                    }
                    catch (Exception ex)
                    {
                        
                        throw ex;
                    }
                } while (localQueue.Count < totalNumOfPoints);

                // Fixed before dequeuing, so it still gives the number of points for the header
                // after the queue empties.
                measPerPointCount = localQueue.Count;
                MEASUREMENT_DIRECTION refchannel = MEASUREMENT_DIRECTION.BOTH;
                Boolean flag = true;

                #region HP8753 Formula
                PackRawData[] port1_FWD_RawData = new PackRawData[4];
                PackRawData[] port2_REV_RawData = new PackRawData[4];
                Single[] r_nom = new Single[4];
                Single[] i_nom = new Single[4];
                #endregion HP8753 Formula

                MTEnum.VNAOperationMode preDefMode = MTEnum.VNAOperationMode.INVALID;
                KrakatoaMeasurementData4PortMobius measPoint;
                TRACE_PER_POINT MesPoint;

                // Converts points in queue order and writes one TRACE_PER_POINT to each port
                // stream per point.
                while (localQueue.Count > 0)
                {
                    measPoint = localQueue.Dequeue();

                    ArrangeRawDataStruct(measPoint, ref port1_FWD_RawData);

                    ArrangeRawDataStruct_2(measPoint, ref port2_REV_RawData);

                    // The header and any mode-change handoff are worked out once, from the first
                    // point.
                    if (flag)
                    {
                        flag = false;
                        // The mode is read from the previous channel before _MeasureChannel
                        // switches to the channel of this point.
                        preDefMode = Channels[_MeasureChannel].VnaOperationMode;
                        _MeasureChannel = (MTEnum.ChannelEnum)measPoint.Channel;
                        tmpChannel = Channels[_MeasureChannel];
                        // If the modes differ, the whole batch is handed off and nothing is built
                        // here.
                        if (preDefMode != tmpChannel.VnaOperationMode)
                        {
                            AssignDataFetchHandler();
                            _ModeOfOperationChanged = true;
                            _tmpCountPreviousMode = MeasPointCount;
                            // Saving TotalBytes as the next ByteCounter makes TranslateRawData
                            // start at DataBuffer[TotalBytes - TotalBytes] = DataBuffer[0] on the
                            // next pass through this method.
                            _byteCounterPreviousMode = TotalBytes;
                            GetRawTraceDataBytesFromYodaBridge(out tracePointsInByteFake, out byteCount);
                            return;
                        }

                        TraceHeaderInfoEx.TraceStartIndex = measPoint.PointNumber;
                        // The stop index is clamped to the last point of the sweep. For example,
                        // start 180 with 50 points and 201 in total gives 229, which is cut to
                        // 200.
                        TraceHeaderInfoEx.TraceStopIndex = (UInt32)(TraceHeaderInfoEx.TraceStartIndex + measPerPointCount - 1);

                        if (TraceHeaderInfoEx.TraceStopIndex > (tmpChannel.TotalNumberOfPoints - 1))
                            TraceHeaderInfoEx.TraceStopIndex = (tmpChannel.TotalNumberOfPoints - 1);

                        TraceHeaderInfoEx.Refchannel = PORT_NUM_TYPE.PORT_1;
                        TraceHeaderInfoEx.SweepCount = 0;
                        TraceHeaderInfoEx.SweepTime = 0.0f;

                        // Only a batch that begins at point 0 sets Synchronize_Display.
                        if (TraceHeaderInfoEx.TraceStartIndex == 0)
                        {
                            TraceHeaderInfoEx.Synchronize_Display = 1;
                        }
                        else
                            TraceHeaderInfoEx.Synchronize_Display = 0;                                               
                    }
                    // A power sweep always uses the first frequency index; other sweeps look up
                    // the index by point number.
                    Int32 curFreq_Index = (Channels[_MeasureChannel].SweepType == SweepType.Power) ? tmpChannel.freqIndexList[0] : tmpChannel.freqIndexList[(int)measPoint.PointNumber];
                    // IF band 0 picks the nominal correction pair; any other band picks the
                    // alternate pair.
                    if (Channels[_MeasureChannel].IFBand[curFreq_Index] == 0)
                    {
                        r_nom = this.CurIF_r_nom;
                        i_nom = this.CurIF_i_nom;
                    }
                    else
                    {
                        r_nom = this.CurIF_r_alt;
                        i_nom = this.CurIF_i_alt;
                    }
                    MesPoint = new TRACE_PER_POINT();
                    // Keeps only the direction bits covered by BOTH. The last point's value is
                    // still in refchannel after the loop.
                    refchannel = (MEASUREMENT_DIRECTION)((uint)measPoint.Direction & (uint)MEASUREMENT_DIRECTION.BOTH);

                    if ((uint)refchannel < (uint)MEASUREMENT_DIRECTION.FORWARD || (uint)refchannel > (uint)MEASUREMENT_DIRECTION.BOTH)
                    {
                        tracePointsInByteFake = new byte[1][];
                        tracePointsInByteFake[0] = null;
                        byteCount = 0;
                    }

                    MesPoint.a1.real = MesPoint.a1.imag = 0.0f;
                    //For S11 
                    ConvertRawMeasData(measPoint.PointNumber, port1_FWD_RawData[0], measPoint.a1GainNeeded,
                    ref MesPoint.a1.real, ref MesPoint.a1.imag, r_nom[0], i_nom[0]);

                    // In tunningMode the converted a1 real part is replaced by the raw a1_r_0
                    // sample.
                    if (tunningMode) //used for diagnostics
                    {
                        MesPoint.a1.real = measPoint.a1_r_0;
                    }

                    MesPoint.a1.imag = -MesPoint.a1.imag; // for MIP         

                    //For S11 and S21
                    ConvertRawMeasData(measPoint.PointNumber, port1_FWD_RawData[1], measPoint.b1GainNeeded, ref MesPoint.b1.real, ref MesPoint.b1.imag,
                        r_nom[1], i_nom[1]);

                    MesPoint.b1.imag *= (-1); // for MIP

                    //For S21 and S12
                    ConvertRawMeasData(measPoint.PointNumber, port1_FWD_RawData[2], measPoint.b2GainNeeded, ref MesPoint.b2.real, ref MesPoint.b2.imag, r_nom[2], 
                        i_nom[2]);

                    MesPoint.b2.imag *= (-1); // for MIP
                    //For S22 and S12
                    ConvertRawMeasData(measPoint.PointNumber, port1_FWD_RawData[3], measPoint.a2GainNeeded, ref MesPoint.a2.real, ref MesPoint.a2.imag, 
                        r_nom[3], i_nom[3]);

                    MesPoint.a2.imag *= (-1); // for MIP
                    // b1 and b2 are never left at exactly zero; an all-zero value becomes 1.0E-20
                    // in its real part.
                    if (MesPoint.b1.Equals(new CMPLX()))
                        MesPoint.b1.real = 1.0E-20f;
                    if (MesPoint.b2.Equals(new CMPLX()))
                        MesPoint.b2.real = 1.0E-20f;

                    MesPoint.dc1 = MesPoint.dc2 = 0.0f;
                    MesPoint.measurementDirection = measPoint.Direction;


                    // The serialized struct is written at its exact unmanaged size, so every point
                    // takes the same number of bytes in the stream.
                    byte[] test = RawSerializeEx(MesPoint);

                    port1.Write(test, 0, sizeof(TRACE_PER_POINT));

                    // The port 2 point is built from the _2 raw fields in the same way, with the
                    // same IF correction pair and gain flags as port 1.
                    TRACE_PER_POINT MesPoint_port2 = new TRACE_PER_POINT();
                    //For S22 and S12
                    ConvertRawMeasData(measPoint.PointNumber, port2_REV_RawData[0], measPoint.a1GainNeeded,
                    ref MesPoint_port2.a1.real, ref MesPoint_port2.a1.imag, r_nom[0], i_nom[0]);

                    MesPoint_port2.a1.imag *= (-1); // for MIP

                    //For S12 and S11
                    ConvertRawMeasData(measPoint.PointNumber, port2_REV_RawData[1], measPoint.b1GainNeeded,
                        ref MesPoint_port2.b1.real, ref MesPoint_port2.b1.imag, r_nom[1], i_nom[1]);

                    MesPoint_port2.b1.imag *= (-1); // for MIP

                    //For S12 and S21
                    ConvertRawMeasData(measPoint.PointNumber, port2_REV_RawData[2], measPoint.b2GainNeeded,
                        ref MesPoint_port2.b2.real, ref MesPoint_port2.b2.imag, r_nom[2], i_nom[2]);

                    MesPoint_port2.b2.imag *= (-1); // for MIP
                   
                    //For S11
                    ConvertRawMeasData(measPoint.PointNumber, port2_REV_RawData[3], measPoint.a2GainNeeded,
                    ref MesPoint_port2.a2.real, ref MesPoint_port2.a2.imag, r_nom[3], i_nom[3]);

                    // In diagnostic mode the port 2 a2 real part also takes the raw a1_r_0 sample.
                    if (tunningMode) //used for diagnostics
                    {
                        MesPoint_port2.a2.real = measPoint.a1_r_0;
                    }

                    MesPoint_port2.a2.imag *= (-1); // for MIP
                    
                    if (MesPoint_port2.b1.Equals(new CMPLX()))
                        MesPoint_port2.b1.real = 1.0E-20f;
                    if (MesPoint_port2.b2.Equals(new CMPLX()))
                        MesPoint_port2.b2.real = 1.0E-20f;

                    MesPoint_port2.dc1 = MesPoint_port2.dc2 = 0.0f;

                    MesPoint_port2.measurementDirection = measPoint.Direction;

                    byte[] test2 = RawSerializeEx(MesPoint_port2);
                    port2.Write(test2, 0, sizeof(TRACE_PER_POINT));
                    // Stops at the sweep's last point even if queued points remain. The sizes
                    // below count only the points written.
                    if (measPoint.PointNumber == (tmpChannel.TotalNumberOfPoints - 1))
                        break;
                }


                // Each output block keeps 48 bytes ahead of the trace head and point data;
                // ConstructTraceData fills the block from the header structs and the stream.
                UInt32 byteCntoffset = 48;
                UInt32 totalBytesFortraceHDArray = (UInt32)sizeof(TRACE_HEAD);
                UInt32 totalBytesFortraceDataArray = (UInt32)port1.Length;
                headerEx.m_channel_Num = ((uint)_MeasureChannel);
                headerEx.m_Id = 0;
                headerEx.m_Type = 4;
                headerEx.m_Start_Segment = 0;
                headerEx.m_Status = 3;
                headerEx.m_SubStatus = 4;
                headerEx.m_Value = 2;
                headerEx.m_Value_Type = DSP_DATA_TYPE.NO_TYPE;
                headerEx.m_Remain_Segment_Words = 0;
                i_tempPoints = totalBytesFortraceHDArray + totalBytesFortraceDataArray;
                // The segment size is counted in 4-byte words. For example, a 40-byte head and 640
                // bytes of points give 680 bytes, which is 170 words.
                headerEx.m_Segment_Words = i_tempPoints / 4;
                int count = 1;
                if (refchannel == MEASUREMENT_DIRECTION.BOTH) count = 2;

                // Both blocks are always built. Their sizes use port1.Length, which matches port 2
                // because every pass writes one point to each stream.
                tracePointsInByteFake = new byte[2][];
                count = 0;
                TraceHeaderInfoEx.Refchannel = PORT_NUM_TYPE.PORT_1;
                tracePointsInByteFake[count] = new byte[(byteCntoffset + totalBytesFortraceHDArray + totalBytesFortraceDataArray)]; //For Port 1               
                ConstructTraceData(TraceHeaderInfoEx, headerEx, port1, tracePointsInByteFake[count], totalBytesFortraceDataArray);

                count = 1;
                TraceHeaderInfoEx.Refchannel = PORT_NUM_TYPE.PORT_2;
                tracePointsInByteFake[count] = new byte[(byteCntoffset + totalBytesFortraceHDArray + totalBytesFortraceDataArray)]; //For Port 2
                ConstructTraceData(TraceHeaderInfoEx, headerEx, port2, tracePointsInByteFake[count], totalBytesFortraceDataArray);
            }
            else
            {
                // No points came in this call and none were saved from a previous mode, so the
                // result is a single null block.
                tracePointsInByteFake = new byte[1][];
                tracePointsInByteFake[0] = null;
            }          
            // On the empty path i_tempPoints is still 0, so byteCount is 0. The 48-byte lead is
            // not counted.
            byteCount = i_tempPoints;

        }

        /// <summary>
        /// Translate KrakatoaMeasurementData4PortMobius struct into readable data
        /// </summary>
        public unsafe bool TranslateRawData(ref KrakatoaMeasurementData4PortMobius MeasurementData)
        {
            
            // Copies one struct's worth of bytes out of DataBuffer in order, then checks the
            // point's lock-fail flag. The byte index is TotalBytes - ByteCounter, and ByteCounter
            // counts down. For example, with TotalBytes 100 and ByteCounter 100 the bytes come
            // from index 0, 1, 2 and so on. The caller must make sure enough bytes remain.
            int i = sizeof(KrakatoaMeasurementData4PortMobius);
            KrakatoaMeasurementData4PortMobius crkm4pm = new KrakatoaMeasurementData4PortMobius();
          
            byte* ptr2struct = (byte*)&crkm4pm;
            for (int j = 0; j < i; j++)
            {
                *(ptr2struct) = DataBuffer[TotalBytes - ByteCounter];
                ByteCounter--;
                ptr2struct++;
            }
            MeasurementData = crkm4pm;
          
            // Called for every decoded point, so each point's lock-fail flag and point number are
            // passed on.
            HandleLockError(MeasurementData.LockFail, MeasurementData.PointNumber);
            return true;

        }

       

        /// <summary>
        /// Arrange the raw data in two points per port format 
        /// </summary>
        protected void ArrangeRawDataStruct(KrakatoaMeasurementData4PortMobius MeasurementToTranslate, ref PackRawData[] RawData)
        {
            // Copies the forward receiver samples a1, b1, b2 and a2 into RawData slots 0 to 3.
            // Each _0 half is stored one higher than received. RawData must have at least four
            // entries.
            int index = 0;
            //FWD A1
            RawData[index].real_1 = MeasurementToTranslate.a1_r_1;
            RawData[index].real_0 = MeasurementToTranslate.a1_r_0 + 1;
            RawData[index].imag_1 = MeasurementToTranslate.a1_i_1;
            RawData[index].imag_0 = MeasurementToTranslate.a1_i_0 + 1;

            //FWD B1
            index = 1;
            RawData[index].real_1 = MeasurementToTranslate.b1_r_1;
            RawData[index].real_0 = MeasurementToTranslate.b1_r_0 + 1;
            RawData[index].imag_1 = MeasurementToTranslate.b1_i_1;
            RawData[index].imag_0 = MeasurementToTranslate.b1_i_0 + 1;

            //FWD B2
            index = 2;
            RawData[index].real_1 = MeasurementToTranslate.b2_r_1;
            RawData[index].real_0 = MeasurementToTranslate.b2_r_0 + 1;
            RawData[index].imag_1 = MeasurementToTranslate.b2_i_1;
            RawData[index].imag_0 = MeasurementToTranslate.b2_i_0 + 1;

            //FWD A2
            index = 3;
            RawData[index].real_1 = MeasurementToTranslate.a2_r_1;
            RawData[index].real_0 = MeasurementToTranslate.a2_r_0 + 1;
            RawData[index].imag_1 = MeasurementToTranslate.a2_i_1;
            RawData[index].imag_0 = MeasurementToTranslate.a2_i_0 + 1;

        }


        /// <summary>
        /// Same layout as ArrangeRawDataStruct but from the _2 fields, which feed the port 2 trace.
        /// The _0 halves are again stored one higher than received.
        /// </summary>
        protected void ArrangeRawDataStruct_2(KrakatoaMeasurementData4PortMobius MeasurementToTranslate, ref PackRawData[] RawData)
        {
            int index = 0;
            //FWD A1
            RawData[index].real_1 = MeasurementToTranslate.a1_r_1_2;
            RawData[index].real_0 = MeasurementToTranslate.a1_r_0_2 + 1;
            RawData[index].imag_1 = MeasurementToTranslate.a1_i_1_2;
            RawData[index].imag_0 = MeasurementToTranslate.a1_i_0_2 + 1;

            //FWD B1
            index = 1;
            RawData[index].real_1 = MeasurementToTranslate.b1_r_1_2;
            RawData[index].real_0 = MeasurementToTranslate.b1_r_0_2 + 1;
            RawData[index].imag_1 = MeasurementToTranslate.b1_i_1_2;
            RawData[index].imag_0 = MeasurementToTranslate.b1_i_0_2 + 1;

            //FWD B2
            index = 2;
            RawData[index].real_1 = MeasurementToTranslate.b2_r_1_2;
            RawData[index].real_0 = MeasurementToTranslate.b2_r_0_2 + 1;
            RawData[index].imag_1 = MeasurementToTranslate.b2_i_1_2;
            RawData[index].imag_0 = MeasurementToTranslate.b2_i_0_2 + 1;

            //FWD A2
            index = 3;
            RawData[index].real_1 = MeasurementToTranslate.a2_r_1_2;
            RawData[index].real_0 = MeasurementToTranslate.a2_r_0_2 + 1;
            RawData[index].imag_1 = MeasurementToTranslate.a2_i_1_2;
            RawData[index].imag_0 = MeasurementToTranslate.a2_i_0_2 + 1;


        }
        #endregion Public Functions

        #endregion Functions
    }
}
