/*
 * Moves data between the four-port data filter and the Krakatoa driver and unpacks the measurement
 * records the driver returns. Each register write, read and message goes through
 * KrakatoaDriverWrapper to DeviceIdx and, when m_Enable4Port is 1, is repeated on Device2Idx.
 * Measurement records are pulled from DataBuffer, where ByteCounter counts the unread bytes, so
 * the next byte sits at TotalBytes - ByteCounter. The GetRawData and GetNextMeasurement methods
 * refill the buffer through GetMeasurementData once less than one record remains, and
 * TranslateRawData takes one record at a time from what GetRawData loaded. Q-data lives in
 * qDataCls and is copied into q_S21 and q_S12.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using DriverWrapper_Krakatoa;
using AC_MiddleTierPublic.Utilities;
using BrireZo;


namespace Mobius_USB_Interface_Krakatoa
{
    public partial class DataFilter4Port : DataFilter
    {
		/// <summary>
		/// Sends one command/message pair to Device2Idx first, then to DeviceIdx only when
		/// m_Enable4Port is 1. This order is the reverse of WriteMsgOnlyWithoutLock. The two sends
		/// take AccessLock separately, so another locked call can run between them. If the first
		/// send fails, the second is skipped and false is returned. When four-port mode is off,
		/// only Device2Idx receives the message.
		/// </summary>
		public bool WriteSweepLifetimeControl(Mobius_USB_Interface.CommandType Command,Mobius_USB_Interface.MessageType MsgId)
		{
			bool bRet = true;
			lock (this.AccessLock)
			{
				// The last argument is always 0 here. Any driver status other than
				// WD_DRIVER_STATUS_OK counts as failure.
				if (KrakatoaDriverWrapper.WD_Driver_Send_Msg((uint)Command, (uint)MsgId, Device2Idx, 0) != DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
				{
					bRet = false;
				}
			}

			if (bRet)
			{
				// Only the value 1 enables the second send; any other value of m_Enable4Port
				// leaves the result from the first send unchanged at true.
				if (m_Enable4Port == 1)
				{
					lock (this.AccessLock)
					{
						if (KrakatoaDriverWrapper.WD_Driver_Send_Msg((uint)Command, (uint)MsgId, DeviceIdx, 0) != DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
						{
							bRet = false;
						}
						else
							bRet = true;
					}
				}
				else
					bRet = true;
			}

			return bRet;
		}

        /// <summary>
        /// Sends the pair to DeviceIdx and then, in four-port mode, to Device2Idx, without taking
        /// AccessLock. Any serialization against the locked methods is up to the caller. A failure
        /// on DeviceIdx returns false before Device2Idx is tried.
        /// </summary>
        public override bool WriteMsgOnlyWithoutLock(Mobius_USB_Interface.CommandType Command, Mobius_USB_Interface.MessageType MsgId)
        {
            bool bRet = false;
            if (KrakatoaDriverWrapper.WD_Driver_Send_Msg((uint)Command, (uint)MsgId, DeviceIdx, 0) != DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
            {
                bRet = false;
            }
            else if (m_Enable4Port == 1)
            {
                // It is reached only after DeviceIdx accepted the message, so a false result here
                // means the two devices now disagree.
                if (KrakatoaDriverWrapper.WD_Driver_Send_Msg((uint)Command, (uint)MsgId, Device2Idx, 0) != DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                {
                    bRet = false;
                }
                else
                    bRet = true;
            }
            else
                bRet = true;
            return bRet;
        }

        /// <summary>
        /// Any exception from Serialize returns false, so true means the file was written.
        /// </summary>
        public override bool SerializeQData(string pathName)
        {
            try
            {
                qDataCls.Serialize(pathName);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// This returns false if loading throws. qDataCls and the local arrays then keep their
        /// previous contents. If DeSerialize succeeded but AssignQDatatoLocal throws, the class
        /// object is already replaced while the arrays are not.
        /// </summary>
        public override bool DeserializeQData(string pathName)
        {
            try
            {
                qDataCls = Mobius_USB_Interface.qData.DeSerialize(pathName);
                // This must follow the assignment because AssignQDatatoLocal reads qDataCls, which
                // is the object just loaded.
                AssignQDatatoLocal();
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Rebuilds q_S21 and q_S12 from scratch, sizing both to qDataCls.GetNumberOfPoints(), so
        /// their previous contents and lengths are discarded. qDataCls must already be set before
        /// this is called.
        /// </summary>
        protected override void AssignQDatatoLocal()
        {
            UInt32 numPoint;
            numPoint = (uint)qDataCls.GetNumberOfPoints();
            q_S21 = new Mobius_USB_Interface.Complex[numPoint];
            q_S12 = new Mobius_USB_Interface.Complex[numPoint];
            // GetQData fills the two freshly sized arrays. For example, a 201-point qData yields
            // two 201-element arrays.
            qDataCls.GetQData(ref q_S21, ref q_S12);
        }

        /// <summary>
        /// Returns null when no q-data is loaded. Otherwise it reads the points into arrays
        /// allocated here, not into q_S21 or q_S12, and builds a new qData from them. The returned
        /// object is therefore not the same instance as qDataCls.
        /// </summary>
        public override Mobius_USB_Interface.qData GetCopyQdataClass()
        {
            Mobius_USB_Interface.qData qDataCopy = null;
            if (qDataCls != null)
            {
                UInt32 length = (uint)qDataCls.GetNumberOfPoints();
                Mobius_USB_Interface.Complex[] qS21 = new Mobius_USB_Interface.Complex[length];
                Mobius_USB_Interface.Complex[] qS12 = new Mobius_USB_Interface.Complex[length];
                qDataCls.GetQData(ref qS21, ref qS12);
                // The point count passed on is the same length used to size both arrays, so the
                // new object reports the same number of points.
                qDataCopy = new Mobius_USB_Interface.qData((int)length, qS21, qS12);
            }
            return qDataCopy;
        }

        /// <summary>
        /// Always returns true, even when the request is refused. When QDataValid is false,
        /// bEnableQDataUse is forced to false whatever bEnable says, so callers must read the flag
        /// back to learn whether q-data use is really on.
        /// </summary>
        public override bool EnableUseOfQData(bool bEnable)
        {
            if (QDataValid())
            {
                bEnableQDataUse = bEnable;
            }
            else
            {
                bEnableQDataUse = false;
            }

            return true;
        }

        /// <summary>
        /// Validity here means only that qDataCls is non-null; the point count and contents are not
        /// checked.
        /// </summary>
        public override bool QDataValid()
        {
            bool ret = true;
            if (qDataCls == null)
            {
                ret = false;
            }
            return ret;
        }

        protected override void writeQDataRaw(string path, Mobius_USB_Interface.Complex[,] qData, UInt32 gainSetting)
        {
        }

        protected override void writeQData(string path, Mobius_USB_Interface.Complex[] qData)
        {
        }

        /// <summary>
        /// Writes numBytes bytes one at a time to consecutive addresses starting at Address,
        /// holding AccessLock for the whole loop. Each byte goes to DeviceIdx and, in four-port
        /// mode, to the same address on Device2Idx. The first failure stops the loop and returns
        /// false, so earlier bytes stay written. With numBytes of 0 the result stays false. A
        /// LockTimeoutException is logged and then rethrown.
        /// </summary>
        protected override bool USBWrite(IntPtr HDevice, byte myRequest, Mobius_USB_Interface.RegRamType Address, ref byte[] Data, ref int numBytes)
        {
            UInt32 ByteCount;
            IntPtr Buffer;
            bool bResult = false;
            ByteCount = (UInt32)numBytes;

            IntPtr ip = Marshal.AllocHGlobal(sizeof(byte));

            try
            {
                lock (this.AccessLock)
                {
                    int n;
                    // Byte n lands at Address + n. For example, Address 0x40 with 3 bytes writes
                    // 0x40, 0x41 and 0x42.
                    for (n = 0; n < numBytes; n++)
                    {
                        Buffer = IntPtr.Zero;

                        Marshal.StructureToPtr(Data[n], ip, true);

                        Buffer = ip;
					    // The request mode comes straight from myRequest cast to
					    // WD_Driver_Request_Mode. Data[n] is passed by ref to the driver.
					    if (KrakatoaDriverWrapper.WD_Driver_Write_Byte(DeviceIdx, (DriverConstants.WD_Driver_Request_Mode)myRequest, (uint)((uint)Address + n), ref Data[n]) != DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                        {
                            bResult = false;
                            break;
                        }
                        else if (m_Enable4Port == 1)
                        {
                            // This is reached only when DeviceIdx accepted the byte. A failure
                            // here aborts the rest of the buffer, even though DeviceIdx already
                            // holds this byte.
                            if (KrakatoaDriverWrapper.WD_Driver_Write_Byte(Device2Idx, (DriverConstants.WD_Driver_Request_Mode)myRequest, (uint)((uint)Address + n), ref Data[n]) != DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                            {
                                bResult = false;
                                break;
                            }
                            else
                                bResult = true;
                        }
                        else
                            bResult = true;
                    }
                }
                Marshal.FreeHGlobal(ip);
            }
            catch (LockTimeoutException err)
            {
                // The lock timeout is recorded under the krakatoaMobius log source before being
                // thrown again, so callers still see the exception.
                ManagedEventLog log = ManagedEventLog.GetInstance();

                log.WriteErrorFromSource(ManagedEventLog.LogSources.krakatoaMobius, err.Message + ": Lock timeout exception in the DataFilter!");
                throw err;
            }
            return bResult;
        }

        /// <summary>
        /// Does the same byte-by-byte, dual-device write as USBWrite, but without taking AccessLock
        /// and without catching a lock timeout. The caller must already have serialized access. The
        /// loop stops on the first failure, and a zero length returns false.
        /// </summary>
        protected override bool USBWriteWithoutLock(IntPtr HDevice, byte myRequest, Mobius_USB_Interface.RegRamType Address, ref byte[] Data, ref int numBytes)
        {
            UInt32 ByteCount;
            IntPtr Buffer;
            bool bResult = false;
            ByteCount = (UInt32)numBytes;

            IntPtr ip = Marshal.AllocHGlobal(sizeof(byte));

            int n;
            for (n = 0; n < numBytes; n++)
            {
                Buffer = IntPtr.Zero;

                Marshal.StructureToPtr(Data[n], ip, true);

                Buffer = ip;
				if (KrakatoaDriverWrapper.WD_Driver_Write_Byte(DeviceIdx, (DriverConstants.WD_Driver_Request_Mode)myRequest, (uint)((uint)Address + n), ref Data[n]) != DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                {
                    bResult = false;
                    break;
                }
                else if (m_Enable4Port == 1)
                {
                    if (KrakatoaDriverWrapper.WD_Driver_Write_Byte(Device2Idx, (DriverConstants.WD_Driver_Request_Mode)myRequest, (uint)((uint)Address + n), ref Data[n]) != DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                    {
                        bResult = false;
                        break;
                    }
                    else
                        bResult = true;
                }
                else
                    bResult = true;
            }
            Marshal.FreeHGlobal(ip);
            return bResult;
        }

        /// <summary>
        /// Reads numBytes bytes from consecutive addresses into Data under AccessLock. Unlike
        /// USBWrite, the loop does not stop on failure, and bResult is reassigned for every byte,
        /// so the returned value reflects only the last byte read. Data must hold at least numBytes
        /// entries. With numBytes of 0 the result is false.
        /// </summary>
        protected override bool USBRead(IntPtr HDevice, Mobius_USB_Interface.RegRamType Address, ref byte[] Data, int numBytes)
        {
            bool bResult = false;

            lock(this.AccessLock)
			{
				int n;
				for (n = 0; n < numBytes; n++)
				{
					if (KrakatoaDriverWrapper.WD_Driver_Read_Byte(DeviceIdx, DriverConstants.WD_Driver_Request_Mode.REQUEST_REGISTER_RAM, (uint)((uint)Address + n), ref Data[n]) != DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
					{
						bResult = false;
					}
					else if (m_Enable4Port == 1)
					{
						// In four-port mode this second read stores into the same Data[n], so the
						// value kept is the one from Device2Idx whenever the read succeeds.
						if (KrakatoaDriverWrapper.WD_Driver_Read_Byte(Device2Idx, DriverConstants.WD_Driver_Request_Mode.REQUEST_REGISTER_RAM, (uint)((uint)Address + n), ref Data[n]) != DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
						{
							bResult = false;
						}
						else
							bResult = true;
					}
					else
						bResult = true;
				}
			}
            return bResult;

        }

        /// <summary>
        /// Reads from the single device given by deviceIdx, cast to the driver index, and never
        /// mirrors to Device2Idx. The result starts true and any failed byte makes it false for
        /// good, while the remaining bytes are still read. A zero length therefore returns true.
        /// </summary>
        protected bool USBTemperaturRead(Mobius_USB_Interface.Device deviceIdx, 
										 Mobius_USB_Interface.RegRamType Address, 
										 ref byte[] Data, 
										 int numBytes)
        {
            bool bResult = true;

			lock (this.AccessLock)
			{
				int n;
				for (n = 0; n < numBytes; n++)
				{
					if (KrakatoaDriverWrapper.WD_Driver_Read_Byte((uint)deviceIdx,
						DriverConstants.WD_Driver_Request_Mode.REQUEST_REGISTER_RAM,
						(uint)((uint)Address + n),
						ref Data[n]) != DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
					{
						bResult = false;
					}
				}
			}
            return bResult;
        }


        /// <summary>
        /// Reads the same way as USBRead, including the per-byte result and the Device2Idx value
        /// overwriting Data[n], but it takes no lock. The caller must hold whatever serialization
        /// it needs.
        /// </summary>
        protected override bool USBReadWithoutLock(IntPtr HDevice, Mobius_USB_Interface.RegRamType Address, ref byte[] Data, int numBytes)
        {
            bool bResult = false;

            int n;
            for (n = 0; n < numBytes; n++)
            {
                if (KrakatoaDriverWrapper.WD_Driver_Read_Byte(DeviceIdx, DriverConstants.WD_Driver_Request_Mode.REQUEST_REGISTER_RAM, (uint)((uint)Address + n), ref Data[n]) != DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                {
                    bResult = false;
                }
                else if (m_Enable4Port == 1)
                {
                    if (KrakatoaDriverWrapper.WD_Driver_Read_Byte(Device2Idx, DriverConstants.WD_Driver_Request_Mode.REQUEST_REGISTER_RAM, (uint)((uint)Address + n), ref Data[n]) != DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                    {
                        bResult = false;
                    }
                    else
                        bResult = true;
                }
                else
                    bResult = true;
            }
            return bResult;
        }

        /// <summary>
        /// This driver path performs no firmware download and simply reports success.
        /// </summary>
        protected override bool USBFirmwareDownload(IntPtr HDevice, int startAddress, ref byte[] Data, ref int numBytes)
        {
            return true;
        }

        /// <summary>
        /// No bulk transfer happens here. Data and numBytes are left as passed in, and true is
        /// returned.
        /// </summary>
        protected override bool USBBulkRead(IntPtr HDevice, ref byte[] Data, ref int numBytes, bool RequireAllNumBytes)
        {
            return true;
        }

        /// <summary>
        /// This returns true without sending anything.
        /// </summary>
        protected override bool USBBulkWrite(IntPtr hDevice, ref byte[] Data, ref int NumBytesToWrite)
        {
            return true;
        }

        /// <summary>
        /// No reset is issued to the device; the call reports success.
        /// </summary>
        protected override bool FX2Reset(IntPtr HDevice, byte resetType)
        {
            return true;
        }

        /// <summary>
        /// Fills one 56-byte VNAMeasurementData from the shared buffer, byte by byte through a
        /// pointer into a zeroed local. If fewer than 56 unread bytes remain, the leftover tail is
        /// copied first, the buffer is replaced by a fresh GetMeasurementData read, and the rest of
        /// the record comes from the start of the new buffer. measurementData changes only when
        /// true is returned.
        /// </summary>
        protected override unsafe bool GetNextMeasurement(ref Mobius_USB_Interface.VNAMeasurementData measurementData)
        {
            const int numBytes = 56;
            Mobius_USB_Interface.VNAMeasurementData TmpMeasurementData = new Mobius_USB_Interface.VNAMeasurementData();
            byte* pbuf = (byte*)(&TmpMeasurementData);

            // ByteCounter is the number of unread bytes, so this branch runs when the current
            // buffer cannot supply a whole record. That includes ByteCounter being 0 before the
            // first read.
            if (ByteCounter < numBytes)
            {
                int i;
                int j;

                // This copies the unread tail into the first bytes of the record. For example,
                // with TotalBytes 100 and ByteCounter 20, buffer bytes 80 to 99 become record
                // bytes 0 to 19. ByteCounter is not changed here.
                for (i = 0; i < ByteCounter; i++)
                {
                    *pbuf = DataBuffer[TotalBytes - ByteCounter + i];
                    pbuf++;
                }

                int numBytesToGetAtOneTime = NUM_BYTES_TO_GET_AT_ONE_TIME;
                // Replacing DataBuffer discards the old buffer. This is safe only because its
                // unread tail was copied in the loop above.
                DataBuffer = new byte[NUM_BYTES_TO_GET_AT_ONE_TIME];
                try
                {
                    if (GetMeasurementData(ref DataBuffer, ref numBytesToGetAtOneTime) == false)
                    {
                        return false;
                    }
                }
                catch (Exception err)
                {
                    throw (err);
                }

                // The driver may return fewer bytes than requested, so both counters take the
                // count actually received, and the read position restarts at index 0.
                ByteCounter = numBytesToGetAtOneTime;
                TotalBytes = numBytesToGetAtOneTime;



                // This loop continues from record byte i, where the tail copy stopped. In the
                // example, i is 20, so 36 bytes come from buffer indexes 0 to 35, leaving
                // ByteCounter at the received count minus 36.
                for (j = i; j < numBytes; j++)
                {
                    *pbuf = DataBuffer[TotalBytes - ByteCounter];
                    ByteCounter--;
                    pbuf++;
                }

            }
            else
            {
                int i;
                // When a whole record is buffered, 56 bytes are taken from the read position and
                // ByteCounter drops by 56.
                for (i = 0; i < numBytes; i++)
                {
                    *pbuf = DataBuffer[TotalBytes - ByteCounter];
                    ByteCounter--;
                    pbuf++;
                }
            }

            measurementData = TmpMeasurementData;

            return true;
        }

        /// <summary>
        /// Lays out one trace message in tracePointsInByte. The first 48 bytes come from the
        /// serialized PC message header, the next sizeof(TRACE_HEAD) bytes from the serialized
        /// descriptor, and then numByteTracePoints bytes from the trace stream. The trace points
        /// therefore start at offset 48 + sizeof(TRACE_HEAD). The copies use raw pointers with no
        /// bounds check, so the destination must be at least that long plus numByteTracePoints.
        /// </summary>
        protected override unsafe void ConstructTraceData(RalleRa.DspConst.TRACE_HEAD traceDescriptor,
                                         RalleRa.DspConst.PCMSG_HEADER pcMsgHeader,
                                         System.IO.MemoryStream traceMemoryStream,
                                         byte[] tracePointsInByte,
                                         UInt32 numByteTracePoints)
        {
            // Both structures are turned into byte arrays first so their bytes can be pinned and
            // copied with the other buffers.
            byte[] pcMsgHeaderBuf = RawSerializeEx(pcMsgHeader);
            byte[] traceDescriptorBuf = RawSerializeEx(traceDescriptor);
            byte[] traceMeasurementData = traceMemoryStream.ToArray();

            fixed (byte* hdr = pcMsgHeaderBuf, desc = traceDescriptorBuf, meas = traceMeasurementData, arry = tracePointsInByte)
            {
                byte* hdr2 = hdr;
                byte* desc2 = desc;
                byte* meas2 = meas;
                byte* arry2 = arry;

                // Exactly 48 header bytes are copied, regardless of the length of pcMsgHeaderBuf.
                for (int i = 0; i < 48; i++)
                {
                    *arry2 = *hdr2;
                    hdr2 = hdr2 + 1;
                    arry2 = arry2 + 1;
                }

                // Copying sizeof(TRACE_HEAD) bytes assumes the serialized descriptor is at least
                // that long.
                for (int i = 0; i < sizeof(RalleRa.DspConst.TRACE_HEAD); i++)
                {
                    *arry2 = *desc2;
                    desc2 = desc2 + 1;
                    arry2 = arry2 + 1;
                }

                // The trace stream's ToArray result must hold at least numByteTracePoints bytes,
                // because the copy reads that many from it.
                for (int i = 0; i < numByteTracePoints; i++)
                {
                    *arry2 = *meas2;
                    meas2 = meas2 + 1;
                    arry2 = arry2 + 1;
                }
            }
        }

        /// <summary>
        /// Reads one KrakatoaMeasurementData4PortMobius from the read position of the shared
        /// buffer, without any refill, so GetRawData must have loaded enough bytes first. Too few
        /// remaining bytes make the array index go negative or past the end and throw. Each call
        /// advances the position by the record size. It always returns true.
        /// </summary>
        public unsafe bool TranslateRawData(ref Mobius_USB_Interface.KrakatoaMeasurementData4PortMobius MeasurementData)
        {
            int numBytes = sizeof(Mobius_USB_Interface.KrakatoaMeasurementData4PortMobius);
            Mobius_USB_Interface.KrakatoaMeasurementData4PortMobius TmpMeasurementData = new Mobius_USB_Interface.KrakatoaMeasurementData4PortMobius();
            byte* pbuf = (byte*)(&TmpMeasurementData);

            int i;
            for (i = 0; i < numBytes; i++)
            {
                *pbuf = DataBuffer[TotalBytes - ByteCounter];
                ByteCounter--;
                pbuf++;
            }


            MeasurementData = TmpMeasurementData;

            // The record's LockFail flag and PointNumber are passed on for every record
            // translated, whether or not a lock failure is flagged.
            HandleLockError(MeasurementData.LockFail, MeasurementData.PointNumber);

            return true;
        }

        /// <summary>
        /// Does the same job as the parameterless overload, but on a caller-owned buffer and
        /// counters; these parameters hide the fields of the same names. Any exception during the
        /// copy is swallowed. The record is then returned partly filled, with the unread bytes left
        /// zero, and is still passed to HandleLockError, so true is returned even when the buffer
        /// ran out. Note the parameter order here is ByteCounter then TotalBytes.
        /// </summary>
        public unsafe bool TranslateRawData(uint deviceIdx, byte[] DataBuffer, ref int ByteCounter,ref int TotalBytes, ref Mobius_USB_Interface.KrakatoaMeasurementData4PortMobius MeasurementData)
        {
            int numBytes = sizeof(Mobius_USB_Interface.KrakatoaMeasurementData4PortMobius);
            Mobius_USB_Interface.KrakatoaMeasurementData4PortMobius TmpMeasurementData = new Mobius_USB_Interface.KrakatoaMeasurementData4PortMobius();
            byte* pbuf = (byte*)(&TmpMeasurementData);


            try
            {
                int i;
                for (i = 0; i < numBytes; i++)
                {
                    *pbuf = DataBuffer[TotalBytes - ByteCounter];
                    ByteCounter = ByteCounter - 1;
                    pbuf++;
                }
            }
            catch (Exception)
            {
                
            }
            MeasurementData = TmpMeasurementData;

            // This overload reports lock errors together with deviceIdx, so the handler can tell
            // which device the record came from.
            HandleLockError(deviceIdx, MeasurementData.LockFail, MeasurementData.PointNumber);

            return true;
        }

        /// <summary>
        /// Refills the shared buffer only when less than one record remains unread. It requests ten
        /// records' worth of bytes and sets numCount to the number of whole records received. For
        /// example, with record size S, a reply of 7 × S + 3 bytes gives numCount 7. When at least
        /// one record is still buffered, nothing is read and numCount is left unchanged. A false
        /// result from GetMeasurementData is returned as false.
        /// </summary>
        public override unsafe bool GetRawData(ref int numCount)
        {
            int numBytes = sizeof(Mobius_USB_Interface.KrakatoaMeasurementData4PortMobius);
            Mobius_USB_Interface.KrakatoaMeasurementData4PortMobius TmpMeasurementData = new Mobius_USB_Interface.KrakatoaMeasurementData4PortMobius();
            byte* pbuf = (byte*)(&TmpMeasurementData);



            if (ByteCounter < numBytes)
            {
                int i;

                for (i = 0; i < ByteCounter; i++)
                {
                    *pbuf = DataBuffer[TotalBytes - ByteCounter + i];
                    pbuf++;
                }

                // The request is always ten times the record size, and the new buffer is allocated
                // at exactly that length.
                int numBytesToGetAtOneTime = numBytes*10;
                DataBuffer = new byte[numBytesToGetAtOneTime];
                try
                {
                    if (GetMeasurementData(ref DataBuffer, ref numBytesToGetAtOneTime) == false)
                    {
                        return false;
                    }

                    // Integer division drops any partial record, so trailing bytes of an
                    // incomplete record are not counted.
                    numCount = (numBytesToGetAtOneTime / numBytes);
                }
                catch (Exception err)
                {
                    throw (err);
                }

                ByteCounter = numBytesToGetAtOneTime;
                TotalBytes = numBytesToGetAtOneTime;
            }

            return true;
        }
   

        /// <summary>
        /// Works like the parameterless GetRawData but on a caller-supplied buffer and counters,
        /// and reads through the deviceIdx overload of GetMeasurementData. Because DataBuffer is
        /// passed by ref, the caller receives the newly allocated buffer. The parameter order is
        /// TotalBytes then ByteCounter, the reverse of TranslateRawData's overload, so arguments
        /// must be matched by position.
        /// </summary>
        public unsafe bool GetRawData(uint deviceIdx,ref byte[] DataBuffer,ref int TotalBytes, ref int ByteCounter, ref int numCount)
        {
            int numBytes = sizeof(Mobius_USB_Interface.KrakatoaMeasurementData4PortMobius);
            Mobius_USB_Interface.KrakatoaMeasurementData4PortMobius TmpMeasurementData = new Mobius_USB_Interface.KrakatoaMeasurementData4PortMobius();
            byte* pbuf = (byte*)(&TmpMeasurementData);



            if (ByteCounter < numBytes)
            {
                int i;

                for (i = 0; i < ByteCounter; i++)
                {
                    *pbuf = DataBuffer[TotalBytes - ByteCounter + i];
                    pbuf++;
                }

                int numBytesToGetAtOneTime = numBytes * 10;
                DataBuffer = new byte[numBytesToGetAtOneTime];
                try
                {
                    if (GetMeasurementData(deviceIdx,ref DataBuffer, ref numBytesToGetAtOneTime) == false)
                    {
                        return false;
                    }

                    numCount = (numBytesToGetAtOneTime / numBytes);
                }
                catch (Exception err)
                {
                    throw (err);
                }

                ByteCounter = numBytesToGetAtOneTime;
                TotalBytes = numBytesToGetAtOneTime;
            }

            return true;
        }


        /// <summary>
        /// Returns the next KrakatoaMeasurementData4PortMobius from the shared buffer, refilling
        /// through GetMeasurementData when less than one record remains. In that case the unread
        /// tail becomes the start of the record and the rest comes from the new buffer. numCount is
        /// updated only when a refill happens. After a successful read, the record's lock status is
        /// passed to HandleLockError.
        /// </summary>
        public unsafe bool GetNextMeasurement(ref Mobius_USB_Interface.KrakatoaMeasurementData4PortMobius MeasurementData,ref int numCount)
        {
            int numBytes = sizeof(Mobius_USB_Interface.KrakatoaMeasurementData4PortMobius);
            Mobius_USB_Interface.KrakatoaMeasurementData4PortMobius TmpMeasurementData = new Mobius_USB_Interface.KrakatoaMeasurementData4PortMobius();
            byte* pbuf = (byte*)(&TmpMeasurementData);

            if (ByteCounter < numBytes)
            {
                int i;
                int j;

                // Leftover bytes are copied without changing ByteCounter, because the counter is
                // replaced by the received byte count right after the refill.
                for (i = 0; i < ByteCounter; i++)
                {
                    *pbuf = DataBuffer[TotalBytes - ByteCounter + i];
                    pbuf++;
                }

                int numBytesToGetAtOneTime = NUM_BYTES_TO_GET_AT_ONE_TIME;
                DataBuffer = new byte[NUM_BYTES_TO_GET_AT_ONE_TIME];
                try
                {
                    if (GetMeasurementData(ref DataBuffer, ref numBytesToGetAtOneTime) == false)
                    {
                        return false;
                    }

                    numCount = (numBytesToGetAtOneTime / numBytes);
                }
                catch (Exception err)
                {
                    throw (err);
                }

                // The read position resets to index 0 of the new buffer, and the next loop
                // continues filling the record from byte i.
                ByteCounter = numBytesToGetAtOneTime;
                TotalBytes = numBytesToGetAtOneTime;

                //SET THE STRUCTURE - FROM POINT i to the END
                for (j = i; j < numBytes; j++)
                {
                    *pbuf = DataBuffer[TotalBytes - ByteCounter];
                    ByteCounter--;
                    pbuf++;
                }

            }
            else
            {
                int i;
                for (i = 0; i < numBytes; i++)
                {
                    *pbuf = DataBuffer[TotalBytes - ByteCounter];
                    ByteCounter--;
                    pbuf++;
                }
            }

            MeasurementData = TmpMeasurementData;

            // This is called only on the true path, after MeasurementData has been assigned.
            HandleLockError(MeasurementData.LockFail, MeasurementData.PointNumber);

            return true;
        }

        /// <summary>
        /// This overload takes ByteCounter and TotalBytes from the caller and reads through the
        /// deviceIdx form of GetMeasurementData. It still uses and replaces the shared DataBuffer
        /// field, so the caller's counters must describe that buffer. Otherwise the logic matches
        /// the other Krakatoa GetNextMeasurement, including the tail copy when a record spans two
        /// reads.
        /// </summary>
        public unsafe bool GetNextMeasurement(uint deviceIdx,ref Mobius_USB_Interface.KrakatoaMeasurementData4PortMobius MeasurementData, 
                                                             ref int ByteCounter,ref int TotalBytes, ref int numCount)
        {
            int numBytes = sizeof(Mobius_USB_Interface.KrakatoaMeasurementData4PortMobius);
            Mobius_USB_Interface.KrakatoaMeasurementData4PortMobius TmpMeasurementData = new Mobius_USB_Interface.KrakatoaMeasurementData4PortMobius();
            byte* pbuf = (byte*)(&TmpMeasurementData);

            if (ByteCounter < numBytes)
            {
                int i;
                int j;

                for (i = 0; i < ByteCounter; i++)
                {
                    *pbuf = DataBuffer[TotalBytes - ByteCounter + i];
                    pbuf++;
                }

                int numBytesToGetAtOneTime = NUM_BYTES_TO_GET_AT_ONE_TIME;
                DataBuffer = new byte[NUM_BYTES_TO_GET_AT_ONE_TIME];
                try
                {
                    // The refilled bytes are written into the shared field, and the caller's ref
                    // counters are updated from the byte count returned.
                    if (GetMeasurementData(deviceIdx,ref DataBuffer, ref numBytesToGetAtOneTime) == false)
                    {
                        return false;
                    }
                    
                    numCount = (numBytesToGetAtOneTime / numBytes);
                }
                catch (Exception err)
                {
                    throw (err);
                }

                ByteCounter = numBytesToGetAtOneTime;
                TotalBytes = numBytesToGetAtOneTime;

                //SET THE STRUCTURE - FROM POINT i to the END
                for (j = i; j < numBytes; j++)
                {
                    *pbuf = DataBuffer[TotalBytes - ByteCounter];
                    ByteCounter = ByteCounter - 1;
                    pbuf++;
                }

            }
            else
            {
                int i;
                for (i = 0; i < numBytes; i++)
                {
                    *pbuf = DataBuffer[TotalBytes - ByteCounter];
                    ByteCounter = ByteCounter - 1;
                    pbuf++;
                }
            }

            MeasurementData = TmpMeasurementData;

            // This uses the two-argument HandleLockError, so deviceIdx is not passed on, unlike
            // the device overload of TranslateRawData.
            HandleLockError(MeasurementData.LockFail, MeasurementData.PointNumber);

            return true;
        }
        

        /// <summary>
        /// Reads one record in the same way as GetNextMeasurement, except that a refill asks for
        /// exactly one record's worth of bytes and reuses the existing DataBuffer instead of
        /// allocating a new one. numCount is not touched, and HandleLockError is not called.
        /// </summary>
        public unsafe bool GetSingleMeasurement(ref Mobius_USB_Interface.KrakatoaMeasurementData4PortMobius MeasurementData)
        {
            int numBytes = sizeof(Mobius_USB_Interface.KrakatoaMeasurementData4PortMobius);
            Mobius_USB_Interface.KrakatoaMeasurementData4PortMobius TmpMeasurementData = new Mobius_USB_Interface.KrakatoaMeasurementData4PortMobius();
            byte* pbuf = (byte*)(&TmpMeasurementData);

            if (ByteCounter < numBytes)
            {
                int i;
                int j;

                for (i = 0; i < ByteCounter; i++)
                {
                    *pbuf = DataBuffer[TotalBytes - ByteCounter + i];
                    pbuf++;
                }

                // Only one record is requested, so the following copy assumes the driver delivered
                // at least the bytes still missing from this record.
                int numBytesToGetAtOneTime = numBytes;

                try
                {
                    // Reading into the existing DataBuffer overwrites it from index 0. The unread
                    // tail survives only because it was already copied into the record.
                    if (GetMeasurementData(ref DataBuffer, ref numBytesToGetAtOneTime) == false)
                    {
                        return false;
                    }
                }
                catch (Exception err)
                {
                    throw (err);
                }

                ByteCounter = numBytesToGetAtOneTime;
                TotalBytes = numBytesToGetAtOneTime;

                //SET THE STRUCTURE - FROM POINT i to the END
                for (j = i; j < numBytes; j++)
                {
                    *pbuf = DataBuffer[TotalBytes - ByteCounter];
                    ByteCounter--;
                    pbuf++;
                }

            }
            else
            {
                int i;
                for (i = 0; i < numBytes; i++)
                {
                    *pbuf = DataBuffer[TotalBytes - ByteCounter];
                    ByteCounter--;
                    pbuf++;
                }
            }

            MeasurementData = TmpMeasurementData;

            return true;
        }

        /// <summary>
        /// Copies the first set of a1, b1, b2 and a2 fields into RawData[0] to RawData[3]. Note
        /// that b2 goes in slot 2 and a2 in slot 3. RawData must already hold at least four
        /// entries. Each slot takes the _1 and _0 halves of the real and imaginary parts unchanged.
        /// </summary>
        protected void ArrangeRawDataStruct(Mobius_USB_Interface.KrakatoaMeasurementData4PortMobius MeasurementToTranslate,
                                            ref Mobius_USB_Interface.PackRawData[] RawData)
        {
            int i = 0;

            RawData[i].real_1 = MeasurementToTranslate.a1_r_1;
            RawData[i].real_0 = MeasurementToTranslate.a1_r_0;
            RawData[i].imag_1 = MeasurementToTranslate.a1_i_1;
            RawData[i].imag_0 = MeasurementToTranslate.a1_i_0;

            i = 1;
            RawData[i].real_1 = MeasurementToTranslate.b1_r_1;
            RawData[i].real_0 = MeasurementToTranslate.b1_r_0;
            RawData[i].imag_1 = MeasurementToTranslate.b1_i_1;
            RawData[i].imag_0 = MeasurementToTranslate.b1_i_0;

            i = 2;
            RawData[i].real_1 = MeasurementToTranslate.b2_r_1;
            RawData[i].real_0 = MeasurementToTranslate.b2_r_0;
            RawData[i].imag_1 = MeasurementToTranslate.b2_i_1;
            RawData[i].imag_0 = MeasurementToTranslate.b2_i_0;

            i = 3;
            RawData[i].real_1 = MeasurementToTranslate.a2_r_1;
            RawData[i].real_0 = MeasurementToTranslate.a2_r_0;
            RawData[i].imag_1 = MeasurementToTranslate.a2_i_1;
            RawData[i].imag_0 = MeasurementToTranslate.a2_i_0;
        }

        /// <summary>
        /// Uses the same slot order as ArrangeRawDataStruct, a1, b1, b2, a2 into indexes 0 to 3,
        /// but copies the fields with the _2 suffix.
        /// </summary>
        protected void ArrangeRawDataStruct2(Mobius_USB_Interface.KrakatoaMeasurementData4PortMobius MeasurementToTranslate,
                                           ref Mobius_USB_Interface.PackRawData[] RawData)
        {
            int i = 0;

            RawData[i].real_1 = MeasurementToTranslate.a1_r_1_2;
            RawData[i].real_0 = MeasurementToTranslate.a1_r_0_2;
            RawData[i].imag_1 = MeasurementToTranslate.a1_i_1_2;
            RawData[i].imag_0 = MeasurementToTranslate.a1_i_0_2;

            i = 1;
            RawData[i].real_1 = MeasurementToTranslate.b1_r_1_2;
            RawData[i].real_0 = MeasurementToTranslate.b1_r_0_2;
            RawData[i].imag_1 = MeasurementToTranslate.b1_i_1_2;
            RawData[i].imag_0 = MeasurementToTranslate.b1_i_0_2;

            i = 2;
            RawData[i].real_1 = MeasurementToTranslate.b2_r_1_2;
            RawData[i].real_0 = MeasurementToTranslate.b2_r_0_2;
            RawData[i].imag_1 = MeasurementToTranslate.b2_i_1_2;
            RawData[i].imag_0 = MeasurementToTranslate.b2_i_0_2;

            i = 3;
            RawData[i].real_1 = MeasurementToTranslate.a2_r_1_2;
            RawData[i].real_0 = MeasurementToTranslate.a2_r_0_2;
            RawData[i].imag_1 = MeasurementToTranslate.a2_i_1_2;
            RawData[i].imag_0 = MeasurementToTranslate.a2_i_0_2;
        }

        /// <summary>
        /// This variant fills the same four slots in the same order from the _3 fields.
        /// </summary>
        protected void ArrangeRawDataStruct3(Mobius_USB_Interface.KrakatoaMeasurementData4PortMobius MeasurementToTranslate,
                                          ref Mobius_USB_Interface.PackRawData[] RawData)
        {
            int i = 0;

            RawData[i].real_1 = MeasurementToTranslate.a1_r_1_3;
            RawData[i].real_0 = MeasurementToTranslate.a1_r_0_3;
            RawData[i].imag_1 = MeasurementToTranslate.a1_i_1_3;
            RawData[i].imag_0 = MeasurementToTranslate.a1_i_0_3;

            i = 1;
            RawData[i].real_1 = MeasurementToTranslate.b1_r_1_3;
            RawData[i].real_0 = MeasurementToTranslate.b1_r_0_3;
            RawData[i].imag_1 = MeasurementToTranslate.b1_i_1_3;
            RawData[i].imag_0 = MeasurementToTranslate.b1_i_0_3;

            i = 2;
            RawData[i].real_1 = MeasurementToTranslate.b2_r_1_3;
            RawData[i].real_0 = MeasurementToTranslate.b2_r_0_3;
            RawData[i].imag_1 = MeasurementToTranslate.b2_i_1_3;
            RawData[i].imag_0 = MeasurementToTranslate.b2_i_0_3;

            i = 3;
            RawData[i].real_1 = MeasurementToTranslate.a2_r_1_3;
            RawData[i].real_0 = MeasurementToTranslate.a2_r_0_3;
            RawData[i].imag_1 = MeasurementToTranslate.a2_i_1_3;
            RawData[i].imag_0 = MeasurementToTranslate.a2_i_0_3;
        }

        /// <summary>
        /// Slots 0 to 3 are filled from the _4 fields, in the same a1, b1, b2, a2 order as the
        /// other variants.
        /// </summary>
        protected void ArrangeRawDataStruct4(Mobius_USB_Interface.KrakatoaMeasurementData4PortMobius MeasurementToTranslate,
                                             ref Mobius_USB_Interface.PackRawData[] RawData)
        {
            int i = 0;

            RawData[i].real_1 = MeasurementToTranslate.a1_r_1_4;
            RawData[i].real_0 = MeasurementToTranslate.a1_r_0_4;
            RawData[i].imag_1 = MeasurementToTranslate.a1_i_1_4;
            RawData[i].imag_0 = MeasurementToTranslate.a1_i_0_4;

            i = 1;
            RawData[i].real_1 = MeasurementToTranslate.b1_r_1_4;
            RawData[i].real_0 = MeasurementToTranslate.b1_r_0_4;
            RawData[i].imag_1 = MeasurementToTranslate.b1_i_1_4;
            RawData[i].imag_0 = MeasurementToTranslate.b1_i_0_4;

            i = 2;
            RawData[i].real_1 = MeasurementToTranslate.b2_r_1_4;
            RawData[i].real_0 = MeasurementToTranslate.b2_r_0_4;
            RawData[i].imag_1 = MeasurementToTranslate.b2_i_1_4;
            RawData[i].imag_0 = MeasurementToTranslate.b2_i_0_4;

            i = 3;
            RawData[i].real_1 = MeasurementToTranslate.a2_r_1_4;
            RawData[i].real_0 = MeasurementToTranslate.a2_r_0_4;
            RawData[i].imag_1 = MeasurementToTranslate.a2_i_1_4;
            RawData[i].imag_0 = MeasurementToTranslate.a2_i_0_4;
        }


        /// <summary>
        /// Packs two records into eight slots. MeasurementToTranslate fills slots 0 to 3 and
        /// MeasurementToTranslate4Port fills slots 4 to 7, each in a1, b1, b2, a2 order, so RawData
        /// needs at least eight entries. Unlike the other arrange methods, every real_0 and imag_0
        /// gets the source value plus 1, while real_1 and imag_1 are copied as they are.
        /// </summary>
        protected void ArrangeRawDataStruct_IF1(Mobius_USB_Interface.KrakatoaMeasurementData4PortMobius MeasurementToTranslate,Mobius_USB_Interface.KrakatoaMeasurementData4PortMobius MeasurementToTranslate4Port,
                                         ref Mobius_USB_Interface.PackRawData[] RawData)
        {
            int i = 0;

            RawData[i].real_1 = MeasurementToTranslate.a1_r_1;
            // For example, a1_r_0 of 5 is stored as 6, while a1_r_1 is stored unchanged.
            RawData[i].real_0 = MeasurementToTranslate.a1_r_0 + 1;
            RawData[i].imag_1 = MeasurementToTranslate.a1_i_1;
            RawData[i].imag_0 = MeasurementToTranslate.a1_i_0 + 1;

            i = 1;
            RawData[i].real_1 = MeasurementToTranslate.b1_r_1;
            RawData[i].real_0 = MeasurementToTranslate.b1_r_0 + 1;
            RawData[i].imag_1 = MeasurementToTranslate.b1_i_1;
            RawData[i].imag_0 = MeasurementToTranslate.b1_i_0 + 1;

            i = 2;
            RawData[i].real_1 = MeasurementToTranslate.b2_r_1;
            RawData[i].real_0 = MeasurementToTranslate.b2_r_0 + 1;
            RawData[i].imag_1 = MeasurementToTranslate.b2_i_1;
            RawData[i].imag_0 = MeasurementToTranslate.b2_i_0 + 1;

            i = 3;
            RawData[i].real_1 = MeasurementToTranslate.a2_r_1;
            RawData[i].real_0 = MeasurementToTranslate.a2_r_0 + 1;
            RawData[i].imag_1 = MeasurementToTranslate.a2_i_1;
            RawData[i].imag_0 = MeasurementToTranslate.a2_i_0 + 1;

            i = 4;
            RawData[i].real_1 = MeasurementToTranslate4Port.a1_r_1;
            RawData[i].real_0 = MeasurementToTranslate4Port.a1_r_0 + 1;
            RawData[i].imag_1 = MeasurementToTranslate4Port.a1_i_1;
            RawData[i].imag_0 = MeasurementToTranslate4Port.a1_i_0 + 1;

            i = 5;
            RawData[i].real_1 = MeasurementToTranslate4Port.b1_r_1;
            RawData[i].real_0 = MeasurementToTranslate4Port.b1_r_0 + 1;
            RawData[i].imag_1 = MeasurementToTranslate4Port.b1_i_1;
            RawData[i].imag_0 = MeasurementToTranslate4Port.b1_i_0 + 1;

            i = 6;
            RawData[i].real_1 = MeasurementToTranslate4Port.b2_r_1;
            RawData[i].real_0 = MeasurementToTranslate4Port.b2_r_0 + 1;
            RawData[i].imag_1 = MeasurementToTranslate4Port.b2_i_1;
            RawData[i].imag_0 = MeasurementToTranslate4Port.b2_i_0 + 1;

            i = 7;
            RawData[i].real_1 = MeasurementToTranslate4Port.a2_r_1;
            RawData[i].real_0 = MeasurementToTranslate4Port.a2_r_0 + 1;
            RawData[i].imag_1 = MeasurementToTranslate4Port.a2_i_1;
            RawData[i].imag_0 = MeasurementToTranslate4Port.a2_i_0 + 1;
        }
    }
}
