/*
 * Moves calibration data, first-use time stamps and the trigger-ready flag between managed
 * structures and the Krakatoa device. The read paths share one pattern: they usually send a QUERY
 * message, then pull the reply with WD_Driver_Get_Data while holding AccessLock, then copy the
 * bytes into a structure. That copy is done either with Marshal.PtrToStructure or with pointer
 * copies in a fixed field order. The matching Load methods pack structures into byte buffers in
 * that same order. The time base calibration methods reset timeBaseCalStatus to INIT and then
 * report progress through InformTimeBaseCalStatus. Other shared state written here is
 * lastReadDacNum, firstUseTimeStamp, firstUseTimeStampK2 and lastReadyForTrigger.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;      // requited for passing structure between Unmanaged to Managed code
using AC_MiddleTierPublic;
using RalleRa;
using System.Windows.Forms;
using DriverWrapper_Krakatoa;
using BrireZo;
using System.Runtime.CompilerServices;

namespace Mobius_USB_Interface_Krakatoa
{
	/// <summary>
	/// This class handles Krakatoa 1 series independent from any server/client specific code. It is stricly handles what needs to 
	/// be done on the server (or single process) side.
	/// </summary>
	public partial class DataFilter4Port : DataFilter
	{
		#region Time base Cal
  
		/// <summary>
		/// Reads the current 16-bit time base DAC from two one-byte registers, low byte first,
		/// under AccessLock. On any failed read Dac is set to 0 and false is returned. Whether it
		/// succeeds or fails, a DONE status event is raised, carrying OK or ERROR.
		/// </summary>
		public override bool RestoreTimeBaseDac(ref ushort Dac)
		{
			bool retVal = false;
			MTEnum.CalStatus retStatus;
			// Resets the calibration state to INIT before the query so that listeners see a fresh
			// sequence.
			timeBaseCalStatus = MTEnum.NIOSQueryStatus.NIOS_TIMEBASECAL_INIT;
			int size = 2;
			byte[] Buffer = new byte[size];
			lock (AccessLock)
			{
				// Arms the wait flag before the query is written; the spin loop after the write
				// polls IsWaitRegRamQueryMsgDone and continues while it returns true.
				SetWaitRegRamQueryMsg(true);
				// write the message
				try 
				{
					// An exception from the write is rethrown. The lock is released, but the
					// status event at the end of the method is never raised.
					retVal = WriteMsgOnly(Mobius_USB_Interface.CommandType.QUERY, 
						Mobius_USB_Interface.MessageType.ISR_RESTORE_TIME_BASE_DAC);
				}
				catch (Exception e)
				{
					//throw error.
					throw;
				}

				while(IsWaitRegRamQueryMsgDone()); //wait until elements have been added to the register

				// The DAC is assembled from two reads. For example, a low byte of 0x34 and a high
				// byte of 0x12 give 0x34 + (0x12 << 8) = 0x1234 = 4660.
				if (USBRead(HDevice, Mobius_USB_Interface.RegRamType.CURRENT_TIME_BASE_DAC_0, ref Buffer, 1))
				{
					Dac = Buffer[0];
					if (USBRead(HDevice, Mobius_USB_Interface.RegRamType.CURRENT_TIME_BASE_DAC_1, ref Buffer, 1))
					{
						// The high byte is shifted into bits 8 to 15 and added to the low byte
						// already stored in Dac.
						Dac += (ushort)(((ushort)Buffer[0]) << 8);
						retVal = true;
					}
					else
					{
						// A failed high-byte read discards the low byte that was already read, so
						// callers never get half a value.
						Dac = 0;
						retVal = false;
					}
				}
				else
				{
					Dac = 0;
					retVal = false;
				}
			}
			// The status defaults to OK and is turned into ERROR only when either register read
			// failed.
			retStatus = MTEnum.CalStatus.CALSTATUS_OK;
			
			if(!retVal)
				retStatus = MTEnum.CalStatus.CalStatus_ERROR;
				
			InformTimeBaseCalStatus (DspConst.START_FUNCTION.START_MANUAL_10MHZ_CAL_STATE,
				MTEnum.NIOSQueryStatus.NIOS_TIMEBASECAL_DONE, retStatus);
			return retVal;
		}

		/// <summary>
		/// Queries one specific device for its time base calibration record, reads the reply, and
		/// copies its fields into the 100 MHz coefficient structure. It returns true only when the
		/// driver read succeeds.
		/// </summary>
		public unsafe override bool GetTimeBaseCalConfig(Mobius_USB_Interface.Device device, 
			ref DspConst.HWC_100MHZ_CAL_COEFF coeff)
		{
			bool retVal = false;
			Mobius_USB_Interface.TIME_BASE_CAL_CONFIG TimeBaseConfig;
			TimeBaseConfig = new Mobius_USB_Interface.TIME_BASE_CAL_CONFIG();
			TimeBaseConfig.time_stamp = new Mobius_USB_Interface.TIME_STAMP_STRUCT();
			int size = 1;
			// write the message
			try 
			{
				// A failed write is only logged and the read is still attempted. Because retVal is
				// overwritten below, the result reflects only the driver read.
				retVal = WriteMessage((uint)device, Mobius_USB_Interface.CommandType.QUERY, 
					Mobius_USB_Interface.MessageType.ISR_NIOS_RETURN_TIME_BASE_CAL_CONFIG);
			}
			catch (Exception e)
			{
				ManagedEventLog.GetInstance().WriteErrorFromSource(ManagedEventLog.LogSources.LOG_MT, e.Message + ": GetFlatPowerCalData in the DataFilter");

			}

			// get the data
			size = sizeof(Mobius_USB_Interface.TIME_BASE_CAL_CONFIG);
			byte[] buffer = new byte[size];
			lock (AccessLock)
			{
				// size is passed by ref so the driver can report how many bytes it delivered. The
				// buffer is sized to the managed layout of TIME_BASE_CAL_CONFIG.
				if (KrakatoaDriverWrapper.WD_Driver_Get_Data((uint)device,
					buffer, 0, ref size, 0) != DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
				{
					retVal = false;
				}
				else
				{
					retVal = true;
				}
			}

			// Move data to structure
			if(retVal)
			{
				// The buffer is pinned so that its address stays fixed while PtrToStructure reads
				// it. The handle is freed after the field copy.
				GCHandle pinnedPacket = GCHandle.Alloc(buffer, GCHandleType.Pinned);
				IntPtr buffPtr = pinnedPacket.AddrOfPinnedObject();
				TimeBaseConfig = (Mobius_USB_Interface.TIME_BASE_CAL_CONFIG)Marshal.PtrToStructure(buffPtr,
					typeof(Mobius_USB_Interface.TIME_BASE_CAL_CONFIG));
				// TemperatureSensor is copied exactly as stored on the device. The Load methods
				// store it as degrees C times 100.
				coeff.Checksum = TimeBaseConfig.Checksum;
				coeff.dac = TimeBaseConfig.DacNum;
				coeff.TemperatureSensor = TimeBaseConfig.TemperatureSensor;
				coeff.time_stamp.Date = TimeBaseConfig.time_stamp.Date;
				coeff.time_stamp.Hour = TimeBaseConfig.time_stamp.Hour;
				coeff.time_stamp.Minute = TimeBaseConfig.time_stamp.Minute;
				coeff.time_stamp.Month = TimeBaseConfig.time_stamp.Month;
				coeff.time_stamp.Second = TimeBaseConfig.time_stamp.Second;
				coeff.time_stamp.Year = TimeBaseConfig.time_stamp.Year;
				// The DAC number is also kept in lastReadDacNum, which the LastReadDacNum property
				// exposes.
				LastReadDacNum = coeff.dac; // this member variable is only used to debug
				pinnedPacket.Free();
			}
			return retVal;
		}

		public override bool GetTimeBaseCalConfig(ref DspConst.HWC_10MHZ_CAL_COEFF coeff)
		{
			Mobius_USB_Interface.TIME_BASE_CAL_CONFIG TimeBaseConfig;
			TimeBaseConfig = new Mobius_USB_Interface.TIME_BASE_CAL_CONFIG();
			TimeBaseConfig.time_stamp = new Mobius_USB_Interface.TIME_STAMP_STRUCT();
			try
			{
				throw new Exception("No implementation in Krakatoa yet! GetTimeBaseCalConfig in the DataFilter");
			}
			catch (Exception e)
			{
				//throw error
				throw;
			}
		}

		public override bool GetTimeBaseCalConfig(ref DspConst.HWC_100MHZ_CAL_COEFF coeff)
		{
			return false;
		}

		/// <summary>
		/// Packs the 10 MHz coefficients into a TIME_BASE_CAL_CONFIG structure, serializes it to
		/// bytes, and sends it as a CONFIG message. After the send it raises a DONE event.
		/// </summary>
		public unsafe override bool LoadTimeBaseCalConfig(DspConst.HWC_10MHZ_CAL_COEFF coeff)
		{
			timeBaseCalStatus = MTEnum.NIOSQueryStatus.NIOS_TIMEBASECAL_INIT;
			Mobius_USB_Interface.TIME_BASE_CAL_CONFIG TimeBaseConfig;
			TimeBaseConfig = new Mobius_USB_Interface.TIME_BASE_CAL_CONFIG();
			TimeBaseConfig.time_stamp = new Mobius_USB_Interface.TIME_STAMP_STRUCT();
			TimeBaseConfig.Checksum = coeff.Checksum;
			TimeBaseConfig.DacNum = coeff.dac;
			// Temperature is stored as degrees C times 100 in a short. For example, 25.37f becomes
			// 2537; the cast drops any fraction left after scaling.
			TimeBaseConfig.TemperatureSensor = (short)(coeff.TemperatureSensor * 100.0f);
			TimeBaseConfig.time_stamp.Date = coeff.time_stamp.Date;
			TimeBaseConfig.time_stamp.Hour = coeff.time_stamp.Hour;
			TimeBaseConfig.time_stamp.Minute = coeff.time_stamp.Minute;
			TimeBaseConfig.time_stamp.Month = coeff.time_stamp.Month;
			TimeBaseConfig.time_stamp.Second = coeff.time_stamp.Second;
			TimeBaseConfig.time_stamp.Year = coeff.time_stamp.Year;
			int size = sizeof(Mobius_USB_Interface.TIME_BASE_CAL_CONFIG);
			byte[] buffer = new byte[size];
			// StructureToPtr writes the struct's bytes into the pinned array. Freeing the handle
			// afterwards leaves those bytes in the buffer, and the buffer is what gets sent.
			GCHandle pinnedPacket = GCHandle.Alloc(buffer, GCHandleType.Pinned);
			IntPtr buffPtr = pinnedPacket.AddrOfPinnedObject();
			Marshal.StructureToPtr(TimeBaseConfig, buffPtr, false);
			pinnedPacket.Free();
			size = sizeof(Mobius_USB_Interface.TIME_BASE_CAL_CONFIG);
			try
			{
				// Exceptions are rethrown here, so a failed send raises no DONE event and returns
				// no value.
				WriteMsgData(Mobius_USB_Interface.CommandType.CONFIG, 
					Mobius_USB_Interface.MessageType.ISR_NIOS_GET_TIME_BASE_CAL_CONFIG, ref buffer, ref size);
			}
			catch (Exception e)
			{
				//throw error.
				throw;
			}
			// The status is always DONE at this point. Any device-side failure is expected to
			// surface in a later sequence.
			MTEnum.CalStatus retStatus = MTEnum.CalStatus.CALSTATUS_DONE;
			//Trigger an event back to the MT.
			InformTimeBaseCalStatus(DspConst.START_FUNCTION.ISR_NIOS_GET_SQUARE_UP_CAL_COEFF,
				MTEnum.NIOSQueryStatus.NIOS_TIMEBASECAL_DONE, retStatus);
			
			// return true to indicate that the action was successful, 
			// the failure (if any), will take care of it in another sequence
			return true;
		}

		/// <summary>
		/// Does the same as the 10 MHz overload but takes the 100 MHz coefficients. A send failure
		/// is logged and returns false instead of propagating.
		/// </summary>
		public unsafe override bool LoadTimeBaseCalConfig(DspConst.HWC_100MHZ_CAL_COEFF coeff)
		{
			timeBaseCalStatus = MTEnum.NIOSQueryStatus.NIOS_TIMEBASECAL_INIT;
			Mobius_USB_Interface.TIME_BASE_CAL_CONFIG TimeBaseConfig;
			TimeBaseConfig = new Mobius_USB_Interface.TIME_BASE_CAL_CONFIG();
			TimeBaseConfig.time_stamp = new Mobius_USB_Interface.TIME_STAMP_STRUCT();
			TimeBaseConfig.Checksum = coeff.Checksum;
			TimeBaseConfig.DacNum = coeff.dac;
			TimeBaseConfig.TemperatureSensor = (short)(coeff.TemperatureSensor * 100.0f);
			TimeBaseConfig.time_stamp.Date = coeff.time_stamp.Date;
			TimeBaseConfig.time_stamp.Hour = coeff.time_stamp.Hour;
			TimeBaseConfig.time_stamp.Minute = coeff.time_stamp.Minute;
			TimeBaseConfig.time_stamp.Month = coeff.time_stamp.Month;
			TimeBaseConfig.time_stamp.Second = coeff.time_stamp.Second;
			TimeBaseConfig.time_stamp.Year = coeff.time_stamp.Year;
			int size = sizeof(Mobius_USB_Interface.TIME_BASE_CAL_CONFIG);
			byte[] buffer = new byte[size];
			GCHandle pinnedPacket = GCHandle.Alloc(buffer, GCHandleType.Pinned);
			IntPtr buffPtr = pinnedPacket.AddrOfPinnedObject();
			Marshal.StructureToPtr(TimeBaseConfig, buffPtr, false);
			pinnedPacket.Free();
			size = sizeof(Mobius_USB_Interface.TIME_BASE_CAL_CONFIG);
			try
			{
				WriteMsgData(Mobius_USB_Interface.CommandType.CONFIG, 
					Mobius_USB_Interface.MessageType.ISR_NIOS_GET_TIME_BASE_CAL_CONFIG, ref buffer, ref size);
			}
			catch (Exception e)
			{
				// A write failure is logged and returns false without the DONE event.
				ManagedEventLog.GetInstance().WriteErrorFromSource(ManagedEventLog.LogSources.LOG_MT, e.Message + ": LoadTimeBaseCalConfig in the DataFilter");
				// Returning here skips the DONE event, so listeners see no completion for a failed
				// write.
				return false;
			}
			MTEnum.CalStatus retStatus = MTEnum.CalStatus.CALSTATUS_DONE;
			//Trigger an event back to the MT.
			InformTimeBaseCalStatus(DspConst.START_FUNCTION.ISR_NIOS_GET_100MHZ_LOAD_TIME_BASE_CAL_CONF,
				MTEnum.NIOSQueryStatus.NIOS_TIMEBASECAL_DONE, retStatus);
			
			// return true to indicate that the action was successful, 
			// the failure (if any), will take care of it in another sequence
			return true;
		}
		#endregion

		/// <summary>
		/// Exposes the DAC number captured by the most recent successful
		/// GetTimeBaseCalConfig(device, coeff) call.
		/// </summary>
		public ushort LastReadDacNum
		{
			get{return lastReadDacNum;}
			set{lastReadDacNum = value;}
		}
 
		public bool GetALCCalData (ref Mobius_USB_Interface.ALCCalStruct CalData)
		{
			bool retVal=false;
			return retVal;
		}
		
		public bool LoadALCCalData (ref Mobius_USB_Interface.ALCCalStruct CalData)
		{
            bool retVal=false;
			return retVal;
		}
		
		public bool LoadLOCalData(ref Mobius_USB_Interface.LOCalStruct_46Pts CalData)
		{
            bool retVal=false;
			return retVal;
		}

		/// <summary>
		/// Reads a VCO calibration block from DeviceIdx and unpacks it field by field into CalData.
		/// It returns false and leaves CalData untouched if the driver read fails.
		/// </summary>
		public unsafe bool GetVCOCalData (ref Mobius_USB_Interface.VCOCalStruct CalData)
		{
			int size = 1;
			int i;
            bool retVal = false;

			// The buffer length comes from the marshaled size of the struct, so it depends on the
			// array sizes declared in VCOCalStruct.
			size = Marshal.SizeOf (CalData);
			byte[] buffer = new byte[size];
            lock (AccessLock)
            {
                if (KrakatoaDriverWrapper.WD_Driver_Get_Data(DeviceIdx, 
                    buffer, 0, ref size, 0) != 
                    DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                {
                    retVal = false; 
                }
                else
                {
                    retVal = true;
                }
            } 
			
			// Move data to structure
			if(retVal)
			{
				// Each uint array is copied byte for byte, four bytes per element, in host byte
				// order. The order is SrcVTDac, LOVTDac, SrcVTFreq, then LOVTFreq.
				i=0;
				fixed (uint* ptrDt = &CalData.SrcVTDac[0])
				{
					byte* p = (byte*)ptrDt;
					for(int j=0;j<CalData.SrcVTDac.Length*4;j++)
						*(p++) = buffer[i++];
				}

				fixed (uint* ptrDt = &CalData.LOVTDac[0])
				{
					byte* p = (byte*)ptrDt;
					for(int j=0;j<CalData.LOVTDac.Length*4;j++)
						*(p++) = buffer[i++];
				}

				fixed (uint* ptrDt = &CalData.SrcVTFreq[0])
				{
					byte* p = (byte*)ptrDt;
					for(int j=0;j<CalData.SrcVTFreq.Length*4;j++)
						*(p++) = buffer[i++];
				}

				fixed (uint* ptrDt = &CalData.LOVTFreq[0])
				{
					byte* p = (byte*)ptrDt;
					for(int j=0;j<CalData.LOVTFreq.Length*4;j++)
						*(p++) = buffer[i++];
				}

				// Temperature sensor have to be handled separatly since
				// it is 16 instead of 32 bits.
				CalData.TemperatureSensor = (short)(buffer[i++] & 0xff);
				// The temperature arrives little-endian and in C times 100. For example, bytes
				// 0xE9,0x09 give 2537, and integer division by 100 yields 25.
				CalData.TemperatureSensor += (short)((buffer[i] & 0xff) << 8);
				// TemperaturSensor is in (C*100). So the value needs to be
				// scaled. TemperaturSensor in MT is in C. Some other drivers
				// sends the value in (C*10) 
				CalData.TemperatureSensor = (short)(CalData.TemperatureSensor / 100);
			}

			return retVal;
		}
		
		/// <summary>
		/// Packs CalData into a byte buffer using the same field order that GetVCOCalData reads,
		/// then returns true.
		/// </summary>
		public unsafe bool LoadVCOCalData (ref Mobius_USB_Interface.VCOCalStruct CalData)
		{
			unsafe
			{
				int i;
				int size;
				size = Marshal.SizeOf (CalData);
				byte[] buffer = new byte[size];
				// Because CalData is passed by ref, this scaling to C times 100 changes the
				// caller's structure too. A value of 25 becomes 2500 in the caller after the call.
				CalData.TemperatureSensor = (short)(CalData.TemperatureSensor * 100);

				i=0;
				fixed (uint* ptrDt = &CalData.SrcVTDac[0])
				{
					byte* p = (byte*)ptrDt;
					for(int j=0;j<CalData.SrcVTDac.Length*4;j++)
						buffer[i++] = *(p++);
				}

				fixed (uint* ptrDt = &CalData.LOVTDac[0])
				{
					byte* p = (byte*)ptrDt;
					for(int j=0;j<CalData.LOVTDac.Length*4;j++)
						buffer[i++] = *(p++);
				}

				fixed (uint* ptrDt = &CalData.SrcVTFreq[0])
				{
					byte* p = (byte*)ptrDt;
					for(int j=0;j<CalData.SrcVTFreq.Length*4;j++)
						buffer[i++] = *(p++);
				}

				fixed (uint* ptrDt = &CalData.LOVTFreq[0])
				{
					byte* p = (byte*)ptrDt;
					for(int j=0;j<CalData.LOVTFreq.Length*4;j++)
						buffer[i++] = *(p++);
				}
				// Writes the temperature low byte then high byte. On a freshly allocated buffer,
				// += on a zero byte is the same as a plain assignment.
				buffer[i++] = (byte)(CalData.TemperatureSensor & 0xff);
				buffer[i] += (byte)((CalData.TemperatureSensor >> 8) & 0xff);

				size = Marshal.SizeOf (CalData);
			}
			return true;
		}

		/// <summary>
		/// Reads the factory IF normalization block from DeviceIdx and unpacks it into CalData. The
		/// order is time stamp, CalVal bytes, one skipped byte, Freq, DataPoints, temperature, then
		/// checksum.
		/// </summary>
		public unsafe bool GetIFNormalizationData (ref Mobius_USB_Interface.FACTORY_IF_NORM_CONFIG CalData)
		{
			int size = 1;
			int i;
            bool retVal=false;

			size = Marshal.SizeOf (CalData);
			byte[] buffer = new byte[size];
            lock (AccessLock)
            {
                if (KrakatoaDriverWrapper.WD_Driver_Get_Data(DeviceIdx, 
                    buffer, 0, ref size, 0) != 
                    DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                {
                    retVal = false; 
                }
                else
                {
                    retVal = true;
                }
            } 
			
			// Move data to structure
			if(retVal)
			{
				i=0;
				// size is reused here as the byte count of TIME_STAMP_STRUCT, after the driver
				// read has finished with it.
				size = sizeof(Mobius_USB_Interface.TIME_STAMP_STRUCT);
				fixed (Mobius_USB_Interface.TIME_STAMP_STRUCT* ptrDt = &CalData.time_stamp)
				{
					byte* p = (byte*)ptrDt;
					for(int j=0;j<size;j++)
						*(p++) = buffer[i++];
				}

				fixed (byte* ptrDt = &CalData.CalVal[0])
				{
					byte* p = ptrDt;
					for(int j=0;j<CalData.CalVal.Length;j++)
						*(p++) = buffer[i++];
				}
				// Skips the single padding byte that follows CalVal. LoadIFNormalizationData
				// writes a 0 byte in the same position.
				++i;

				fixed (uint* ptrDt = &CalData.Freq[0])
				{
					byte* p = (byte*)ptrDt;
					for(int j=0;j<CalData.Freq.Length*4;j++)
						*(p++) = buffer[i++];
				}
				// DataPoints is little-endian; for example, bytes 0x2C,0x01 give 300.
				CalData.DataPoints =  buffer[i++];
				CalData.DataPoints += (ushort)((buffer[i++] & 0xff) << 8);

				// Temperature sensor have to be handled separatly since
				// it is 16 instead of 32 bits.
				CalData.TemperatureSensor = (short)(buffer[i++] & 0xff);
				CalData.TemperatureSensor += (short)((buffer[i++] & 0xff) << 8);

				// The checksum is built from four little-endian bytes. For example,
				// 0x78,0x56,0x34,0x12 give 0x12345678.
				CalData.Checksum =  buffer[i++] & 0xff;
				CalData.Checksum += (buffer[i++] & 0xff) << 8;
				CalData.Checksum += (buffer[i++] & 0xff) << 16;
				CalData.Checksum += (buffer[i++] & 0xff) << 24;
				// TemperaturSensor is in (C*100). So the value needs to be
				// scaled. TemperaturSensor in MT is in C. Some other drivers
				// sends the value in (C*10) 
				CalData.TemperatureSensor = (short)(CalData.TemperatureSensor / 100);
			}
			return retVal;
		}
		
		/// <summary>
		/// Packs CalData into a byte buffer with the same layout that GetIFNormalizationData reads,
		/// then returns true.
		/// </summary>
		public unsafe bool LoadIFNormalizationData (ref Mobius_USB_Interface.FACTORY_IF_NORM_CONFIG CalData)
		{

			unsafe
			{
				int i;
				int size;
				size = Marshal.SizeOf (CalData);
				byte[] buffer = new byte[size];
				// Scales the caller's temperature to C times 100 in place, because CalData is
				// passed by ref.
				CalData.TemperatureSensor = (short)(CalData.TemperatureSensor * 100);

				i=0;
				fixed (Mobius_USB_Interface.TIME_STAMP_STRUCT* ptrDt = &CalData.time_stamp)
				{
					byte* p = (byte*)ptrDt;
					for(int j=0;j<(sizeof(Mobius_USB_Interface.TIME_STAMP_STRUCT));j++)
						buffer[i++] = *(p++);
				}

				fixed (byte* ptrDt = &CalData.CalVal[0])
				{
					byte* p = ptrDt;
					for(int j=0;j<CalData.CalVal.Length;j++)
						buffer[i++] = *(p++);
				}
				// Zero padding byte, matching the byte that the reader skips.
				buffer[i++] = 0;
				fixed (uint* ptrDt = &CalData.Freq[0])
				{
					byte* p = (byte*)ptrDt;
					for(int j=0;j<CalData.Freq.Length*4;j++)
						buffer[i++] = *(p++);
				}
				buffer[i++] = (byte)(CalData.DataPoints & 0xff);
				buffer[i++] += (byte)((CalData.DataPoints >> 8) & 0xff);

				buffer[i++] = (byte)(CalData.TemperatureSensor & 0xff);
				buffer[i++] += (byte)((CalData.TemperatureSensor >> 8) & 0xff);

				// Writes the checksum low byte first, so the reader's shift-and-add rebuilds the
				// same value.
				buffer[i++] = (byte)(CalData.Checksum & 0xff);
				buffer[i++] += (byte)((CalData.Checksum >> 8) & 0xff);
				buffer[i++] += (byte)((CalData.Checksum >> 16) & 0xff);
				buffer[i] += (byte)((CalData.Checksum >> 24) & 0xff);

				size = Marshal.SizeOf (CalData);
			}
			return true;
		}

		/// <summary>
		/// Reads the flat power calibration block from DeviceIdx and unpacks it. The order is time
		/// stamp, FreqPoints, two padding bytes, Freq, one record per PwrCal entry, temperature,
		/// Padding2, then checksum.
		/// </summary>
		public unsafe bool GetFlatPowerCalData (ref Mobius_USB_Interface.FlatPwrCalStruct CalData)
		{
			int size = 1;
			int i,j;
			bool retVal = false;

			size = Marshal.SizeOf (CalData);
			byte[] buffer = new byte[size];
			lock (AccessLock)
			{
				if (KrakatoaDriverWrapper.WD_Driver_Get_Data(DeviceIdx, 
					buffer, 0, ref size, 0) != 
					DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
				{
					retVal = false; 
				}
				else
				{
					retVal = true;
				}
			}
		
			// Get the data
			if(retVal)
			{
				i=0;
				// Date
				size = sizeof(Mobius_USB_Interface.TIME_STAMP_STRUCT);
				fixed (Mobius_USB_Interface.TIME_STAMP_STRUCT* ptrDt = &CalData.time_stamp)
				{
					byte* p = (byte*)ptrDt;
					for(j=0;j<size;j++)
						*(p++) = buffer[i++];
				}
				// FreqPoints is little-endian across two bytes. The two bytes after it are padding
				// and are skipped.
				CalData.FreqPoints =  buffer[i++];
				CalData.FreqPoints += (ushort)((buffer[i++] & 0xff) << 8);
				i++; // Compiler complains about unused padding bytes. So dummy read them 
				i++; // to kill the warnings.

				// Freq
				fixed (uint* ptrDt = &CalData.Freq[0])
				{
					byte* p = (byte*)ptrDt;
					for(j=0;j<(CalData.Freq.Length*4);j++)
						*(p++) = buffer[i++];
				}

				// Power cal values
				for (j=0;j<(CalData.PwrCal.Length);j++)
				{
					// Each PwrCal record begins with PwrPoints and three padding bytes, followed
					// by its TargetPwr, Pwr and Atten arrays.
					CalData.PwrCal[j].PwrPoints =    buffer[i++];
					CalData.PwrCal[j].Padding1 =     buffer[i++];
					CalData.PwrCal[j].Padding2 =     buffer[i++];
					CalData.PwrCal[j].Padding3 =     buffer[i++];
					
					fixed (short* ptrDt = &CalData.PwrCal[j].TargetPwr[0])
					{
						byte* p = (byte*)ptrDt;
						for(int k=0;k<(CalData.PwrCal[j].TargetPwr.Length)*2;k++)
							*(p++) = buffer[i++];
					}

					// Pwr and Atten each take Freq.Length × TargetPwr.Length 16-bit values. For
					// example, 10 frequencies and 3 targets mean 60 bytes each.
					fixed (short* ptrDt = &CalData.PwrCal[j].Pwr[0])
					{
						byte* p = (byte*)ptrDt;
						for(int k=0;k<(CalData.Freq.Length*CalData.PwrCal[j].TargetPwr.Length)*2;k++)
							*(p++) = buffer[i++];
					}
					fixed(ushort* ptrDt = &CalData.PwrCal[j].Atten[0])
					{
						byte* p = (byte*)ptrDt;
						for(int k=0;k<(CalData.Freq.Length*CalData.PwrCal[j].TargetPwr.Length)*2;k++)
							*(p++) = buffer[i++];
					}
				}


				// Temperature sensor have to be handled separatly since
				// it is 16 instead of 32 bits.
				CalData.TemperatureSensor = (short)(buffer[i++] & 0xff);
				CalData.TemperatureSensor += (short)((buffer[i++] & 0xff) << 8);
				// Converts C times 100 to whole degrees C. Integer division truncates, so 2599
				// becomes 25.
				CalData.TemperatureSensor = (short)(CalData.TemperatureSensor / 100);

				// The two bytes between the temperature and the checksum are read into Padding2
				// rather than skipped.
				CalData.Padding2 =  (ushort)(buffer[i++] & 0xff);
				CalData.Padding2 += (ushort)((buffer[i++] & 0xff) << 8);

				// Temperature and checksum
				CalData.Checksum =  buffer[i++] & 0xff;
				CalData.Checksum += (buffer[i++] & 0xff) << 8;
				CalData.Checksum += (buffer[i++] & 0xff) << 16;
				CalData.Checksum += (buffer[i] & 0xff) << 24;

			}
			return retVal;
		}

		/// <summary>
		/// Packs CalData into a byte buffer mirroring GetFlatPowerCalData's layout and returns
		/// true. Unlike the VCO and IF loaders, it leaves the temperature unscaled.
		/// </summary>
		public unsafe bool LoadFlatPowerCalData (ref Mobius_USB_Interface.FlatPwrCalStruct CalData)
		{
			unsafe
			{
				int size;
				int i,j;
				size = Marshal.SizeOf (CalData);
				byte[] buffer = new byte[size];

				i=0;
				size = sizeof(Mobius_USB_Interface.TIME_STAMP_STRUCT);
				fixed (Mobius_USB_Interface.TIME_STAMP_STRUCT* ptrDt = &CalData.time_stamp)
				{
					byte* p = (byte*)ptrDt;
					for(j=0;j<sizeof(Mobius_USB_Interface.TIME_STAMP_STRUCT);j++)
						buffer[i++] = *(p++);
				}
				buffer[i++] = (byte)(CalData.FreqPoints & 0xff);
				buffer[i++] = (byte)((CalData.FreqPoints >> 8) & 0xff);
				// Two zero padding bytes after FreqPoints keep Freq at the offset the reader
				// expects.
				buffer[i++] = 0;
				buffer[i++] = 0; // Padding
				fixed (uint* ptrDt = &CalData.Freq[0])
				{
					byte* p = (byte*)ptrDt;
					for(j=0;j<(CalData.Freq.Length*4);j++)
						buffer[i++] = *(p++);
				}

				// Power cal values
				for (j=0;j<(CalData.PwrCal.Length);j++)
				{
					buffer[i++] = CalData.PwrCal[j].PwrPoints;
					buffer[i++] = CalData.PwrCal[j].Padding1;
					buffer[i++] = CalData.PwrCal[j].Padding2;
					buffer[i++] = CalData.PwrCal[j].Padding3;
					
					fixed (short* ptrDt = &CalData.PwrCal[j].TargetPwr[0])
					{
						byte* p = (byte*)ptrDt;
						for(int k=0;k<(CalData.PwrCal[j].TargetPwr.Length)*2;k++)
							buffer[i++] = *(p++);
					}

					fixed (short* ptrDt = &CalData.PwrCal[j].Pwr[0])
					{
						byte* p = (byte*)ptrDt;
						for(int k=0;k<(CalData.Freq.Length*CalData.PwrCal[j].TargetPwr.Length)*2;k++)
							buffer[i++] = *(p++);
					}
					fixed(ushort* ptrDt = &CalData.PwrCal[j].Atten[0])
					{
						byte* p = (byte*)ptrDt;
						for(int k=0;k<(CalData.Freq.Length*CalData.PwrCal[j].TargetPwr.Length)*2;k++)
							buffer[i++] = *(p++);
					}
				}
				
				buffer[i++] = (byte)(CalData.TemperatureSensor & 0xff);
				buffer[i++] = (byte)((CalData.TemperatureSensor >> 8) & 0xff);

				// Zero padding in Padding2's position; CalData.Padding2 itself is not written.
				buffer[i++] = 0; // Padding
				buffer[i++] = 0;

				buffer[i++] = (byte)(CalData.Checksum & 0xff);
				buffer[i++] = (byte)((CalData.Checksum >> 8) & 0xff);
				buffer[i++] = (byte)((CalData.Checksum >> 16) & 0xff);
				buffer[i]   = (byte)((CalData.Checksum >> 24) & 0xff);

				size = Marshal.SizeOf (CalData);
			}
			return true;
		}
		
		/// <summary>
		/// Writes the first-use time stamp to the device, then reads it back into the cached
		/// fields. The read runs only when the write reports success.
		/// </summary>
		public bool SetGetFirstUseTimeStamp(ITimeStamp dt)
		{		      
			bool retVal = true;

			//set the time stamp field on DSP
			retVal = SetFirstUseDateTimeStamp(dt);

			//get the time stamp values
			if(retVal)	
				retVal = GetFirstUseTimeStamp();

			return retVal;
		}

		/// <summary>
		/// Copies the ITimeStamp fields into a TIME_STAMP_STRUCT and sends its raw bytes as a
		/// CONFIG message.
		/// </summary>
		protected override unsafe bool SetFirstUseDateTimeStamp(ITimeStamp dt )
		{
			int size = 1;
			byte[] buffer;
			Mobius_USB_Interface.TIME_STAMP_STRUCT firstUseDate;
			firstUseDate = new Mobius_USB_Interface.TIME_STAMP_STRUCT();
			
			//convert the time stamp info into backplane date time struct
			firstUseDate.Year   = dt.Year;
			firstUseDate.Month  = dt.Month;
			firstUseDate.Date   = dt.Date;
			firstUseDate.Minute = dt.Minute;
			firstUseDate.Hour   = dt.Hour;
			firstUseDate.Second = dt.Second;

			size = sizeof(Mobius_USB_Interface.TIME_STAMP_STRUCT);
			buffer = new byte[size];
			// firstUseDate is a local struct, so its address can be taken directly without fixed.
			// The loop copies its bytes in memory order.
			byte* ptrFwDate = (byte*)&firstUseDate;
			for(int i = 0; i < size; i++)
				buffer[i] = ptrFwDate[i];
						
			//write the config to the DSP
			WriteMsgData(Mobius_USB_Interface.CommandType.CONFIG, 
				Mobius_USB_Interface.MessageType.ISR_NIOS_GET_FIRST_USE_TIME_STAMP, ref buffer,
				ref size); 

			// Returns true whatever WriteMsgData did. Any exception it throws propagates to the
			// caller.
			return true;
		}
		/// <summary>
		/// Reads the first-use time stamp from both DeviceIdx and Device2Idx and caches them in
		/// firstUseTimeStamp and firstUseTimeStampK2. A failed read leaves that device's cached
		/// value unchanged.
		/// </summary>
		protected override bool GetFirstUseTimeStamp()
		{
			bool retVal = true;

			//send to separate function, so can do for head and instru.
			Mobius_USB_Interface.TIME_STAMP_STRUCT firstUseDate;
			firstUseDate = new Mobius_USB_Interface.TIME_STAMP_STRUCT();
			retVal = GetFirstUseTimeStamp(DeviceIdx, ref firstUseDate);
			if(retVal)
			{
				firstUseTimeStamp.Date = firstUseDate.Date;
				firstUseTimeStamp.Hour = firstUseDate.Hour;
				firstUseTimeStamp.Minute = firstUseDate.Minute;
				firstUseTimeStamp.Month = firstUseDate.Month;
				firstUseTimeStamp.Second = firstUseDate.Second;
				firstUseTimeStamp.Year = firstUseDate.Year;
			}

			// retVal is overwritten here, so the return value reflects only the second device's
			// read.
			retVal = GetFirstUseTimeStamp(Device2Idx, ref firstUseDate);
			if(retVal)
			{
				firstUseTimeStampK2.Date = firstUseDate.Date;
				firstUseTimeStampK2.Hour = firstUseDate.Hour;
				firstUseTimeStampK2.Minute = firstUseDate.Minute;
				firstUseTimeStampK2.Month = firstUseDate.Month;
				firstUseTimeStampK2.Second = firstUseDate.Second;
				firstUseTimeStampK2.Year = firstUseDate.Year;
			}

			return retVal;
		}

		/// <summary>
		/// Sends a first-use time stamp query to deviceIdx and copies the reply bytes straight into
		/// timeStamp. It returns false and leaves timeStamp unchanged if the driver read fails.
		/// </summary>
		protected unsafe bool GetFirstUseTimeStamp(uint deviceIdx, ref Mobius_USB_Interface.TIME_STAMP_STRUCT timeStamp)
		{
			int size = 1;

			// The result of the write is replaced by the driver read result below, so a failed
			// write alone does not make this method return false.
			bool retVal = WriteMessage(deviceIdx, Mobius_USB_Interface.CommandType.QUERY, 
				Mobius_USB_Interface.MessageType.ISR_NIOS_RETURN_FIRST_USE_TIME_STAMP);   

			size = sizeof(Mobius_USB_Interface.TIME_STAMP_STRUCT);
			byte[] buffer = new byte[size];
			lock (AccessLock)
			{
				if (KrakatoaDriverWrapper.WD_Driver_Get_Data(deviceIdx, 
					buffer, 0, ref size, 0) != 
					DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
				{
					retVal = false; 
				}
				else
				{
					retVal = true;
				}
			} 

			// move the data in
			if(retVal)
			{
				// timeStamp is a ref parameter, so it must be pinned with fixed before its bytes
				// are written through a pointer.
				fixed (Mobius_USB_Interface.TIME_STAMP_STRUCT * ptrRefBuff = &timeStamp)
				{
					byte* tStampPtr = (byte*)ptrRefBuff;
					for(int j=0;j<size;j++)
						*(tStampPtr++) = buffer[j];
				}
			}

			return retVal;
		}

		/// <summary>
		/// Reads the one-byte READY_FOR_TRIGGER register into lastReadyForTrigger. Any nonzero byte
		/// means ready, and a failed read counts as not ready.
		/// </summary>
		protected override void ReadReadyForTrigger()
		{
			byte[] Buffer = new byte[1];
			if (USBRead(HDevice, Mobius_USB_Interface.RegRamType.READY_FOR_TRIGGER, ref Buffer, 1))
			{
				if (Buffer[0] != 0)
				{
					lastReadyForTrigger = true;		// 1 ready for trigger.
				}
				else
				{
					lastReadyForTrigger = false;	// 0 NOT ready for trigger. Can happen because if the 
				}									// DSP has not been trigger.
			}
			else
			{
				// This can happen if, and only if, the read fails due to an driver error.
				lastReadyForTrigger = false;		
			}
		}

		/// <summary>
		/// Writes a single 0 byte to the READY_FOR_TRIGGER register to clear the device's ready
		/// flag, and returns whether the USB write succeeded.
		/// </summary>
		public override bool SetTriggerReadyToFalse()
		{
			        //write 1 byte of data 0 (false)
    		int numBytes = 1;
			byte[] keepBuff = new byte[numBytes];
			keepBuff[0] = 0;	// set trigger ready flag to false on DSP
			bool retVal = USBWrite(HDevice, 254,
				Mobius_USB_Interface.RegRamType.READY_FOR_TRIGGER, ref keepBuff, ref numBytes);
			//return false if write fails. 
			return retVal;		
		}

	}
}
