/*
 * Moves calibration records, time stamps and one-byte settings between managed structs and the
 * byte buffers exchanged with the device. Reads follow one pattern: they size a buffer from the
 * struct, fetch it from the driver under AccessLock, and copy fields out in a fixed byte order,
 * rebuilding 16- and 32-bit values low byte first and dividing temperatures by 100. The time-base,
 * first-use and option writes build a byte buffer and send it with WriteMsgData as CONFIG
 * messages, and the first-use and frequency-option reads send a QUERY with WriteMsgOnly before
 * fetching. Trigger readiness and channel support use direct USB register reads and writes, and
 * properties expose the results stored in fields.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;
using System.Windows.Forms;
using DriverWrapper_Krakatoa;
using RalleRa;
using Mobius_USB_Interface;
using AC_MiddleTierPublic;
using static RalleRa.DspConst;
using TIME_STAMP_STRUCT = Mobius_USB_Interface.TIME_STAMP_STRUCT;


namespace Mobius_USB_Interface_Krakatoa
{
    public partial class DataFilter : IDataFilter, IMobius, IAdditionalMobiusInterfaces
    {
        #region Square Up Load
        /// <summary>
        /// Packs a 10 MHz time-base coefficient record into a TIME_BASE_CAL_CONFIG and sends it to
        /// the device. Any exception from the send reaches the caller, and status is reported only
        /// after the send returns.
        /// </summary>
        public virtual unsafe bool LoadTimeBaseCalConfig(HWC_10MHZ_CAL_COEFF coeff)
        {
            // Marks the time-base status as busy before anything is sent, so that observers see a
            // read in progress until InformTimeBaseCalStatus reports the outcome.
            timeBaseCalStatus = MTEnum.NIOSQueryStatus.READING;
            
            //create c structure containing values to send
            TIME_BASE_CAL_CONFIG c = new TIME_BASE_CAL_CONFIG();
            c.time_stamp = new TIME_STAMP_STRUCT();
            c.Checksum = coeff.Checksum;
            c.DacNum = coeff.dac;
            // The temperature goes over the wire as a 16-bit count of hundredths, so a reading of
            // 25 is stored as 2500. The read paths in this class divide by 100 to undo this.
            c.TemperatureSensor = (Int16)(coeff.TemperatureSensor* 100);
            c.time_stamp.Date = coeff.time_stamp.Date;
            c.time_stamp.Hour = coeff.time_stamp.Hour;
            c.time_stamp.Minute = coeff.time_stamp.Minute;
            c.time_stamp.Month = coeff.time_stamp.Month;
            c.time_stamp.Second = coeff.time_stamp.Second;
            c.time_stamp.Year = coeff.time_stamp.Year;

            //marshal c-struct to byte array
            Int32 sizeVcoStruct = sizeof(TIME_BASE_CAL_CONFIG);
            // The buffer is sized from the unmanaged layout of the struct, so
            // Marshal.StructureToPtr fills exactly this many bytes.
            byte[] b = new byte[sizeVcoStruct];
            // Pinning keeps the array at a fixed address while StructureToPtr writes through the
            // raw pointer. The handle is freed straight after the copy, so the array is not left
            // pinned.
            GCHandle notGCdI = GCHandle.Alloc(b, GCHandleType.Pinned);
            IntPtr pVCO = notGCdI.AddrOfPinnedObject();
            Marshal.StructureToPtr(c, pVCO, false);
            notGCdI.Free();

            //send data to NISO
            sizeVcoStruct = sizeof(TIME_BASE_CAL_CONFIG);
            try
            {
                // The length is passed by ref, so WriteMsgData may update it. It is set again just
                // above so that the call always starts with the full struct size.
                WriteMsgData(CommandType.CONFIG,
                        MessageType.ISR_NIOS_GET_TIME_BASE_CAL_CONFIG,
                        ref b, ref sizeVcoStruct);
            }
            catch (Exception e)
            {
                throw;
            }

            // Load success is reported with DONE_READING, which ends the busy state set at the top
            // of the method.
            MTEnum.CalStatus calStatus = MTEnum.CalStatus.CAL_STATUS_SQUARE_UP_LOAD_SUCCESS;
            this.InformTimeBaseCalStatus(DspConst.START_FUNCTION.ISR_NIOS_GET_SQUARE_UP_CAL_COEFF,
                MTEnum.NIOSQueryStatus.DONE_READING, calStatus);
            
            return true;
        }
        /// <summary>
        /// Same packing as the 10 MHz overload, but for the 100 MHz coefficient record. A failed
        /// send is logged and the method returns false instead of throwing.
        /// </summary>
        public virtual unsafe bool LoadTimeBaseCalConfig(HWC_100MHZ_CAL_COEFF coeff)
        {
            timeBaseCalStatus = MTEnum.NIOSQueryStatus.READING;

            //create c structure containing values to send
            TIME_BASE_CAL_CONFIG c = new TIME_BASE_CAL_CONFIG();
            c.time_stamp = new TIME_STAMP_STRUCT();
            c.Checksum = coeff.Checksum;
            c.DacNum = coeff.dac;
            // The temperature is scaled to hundredths as in the 10 MHz overload. For example, 25
            // becomes 2500.
            c.TemperatureSensor = (Int16)(coeff.TemperatureSensor * 100);
            c.time_stamp.Date = coeff.time_stamp.Date;
            c.time_stamp.Hour = coeff.time_stamp.Hour;
            c.time_stamp.Minute = coeff.time_stamp.Minute;
            c.time_stamp.Month = coeff.time_stamp.Month;
            c.time_stamp.Second = coeff.time_stamp.Second;
            c.time_stamp.Year = coeff.time_stamp.Year;

            //marshal c-struct to byte array
            Int32 sizeVcoStruct = sizeof(TIME_BASE_CAL_CONFIG);
            byte[] b = new byte[sizeVcoStruct];
            GCHandle notGCdI = GCHandle.Alloc(b, GCHandleType.Pinned);
            IntPtr pVCO = notGCdI.AddrOfPinnedObject();
            Marshal.StructureToPtr(c, pVCO, false);
            notGCdI.Free();

            //send data to NISO
            sizeVcoStruct = sizeof(TIME_BASE_CAL_CONFIG);
            try
            {
                WriteMsgData(CommandType.CONFIG,
                        MessageType.ISR_NIOS_GET_TIME_BASE_CAL_CONFIG,
                        ref b, ref sizeVcoStruct);
            }
            catch (Exception e)
            {
                // This overload logs the error and returns false without reporting load success.
                BrireZo.ManagedEventLog.GetInstance().WriteErrorFromSource(BrireZo.ManagedEventLog.LogSources.Device,
                        e.Message + ": LoadTimeBaseCalConfig in the DataFilter");
                return false;
            }

            MTEnum.CalStatus calStatus = MTEnum.CalStatus.CAL_STATUS_SQUARE_UP_LOAD_SUCCESS;
            // This overload reports under the 100 MHz start-function code, while the 10 MHz
            // overload uses the square-up coefficient code. Both report the same success status.
            this.InformTimeBaseCalStatus(DspConst.START_FUNCTION.ISR_NIOS_GET_100MHZ_LOAD_TIME_BASE_CAL_CONF,
                MTEnum.NIOSQueryStatus.DONE_READING, calStatus);
            return true;
        }
        #endregion

        /// <summary>
        /// Plain accessor over lastReadDacNum. It does not touch the device.
        /// </summary>
        public ushort LastReadDacNum
        {
            get
            {
                return lastReadDacNum;
            }
            set
            {
                lastReadDacNum = value;
            }
        }

        /// <summary>
        /// Returns false in every case and leaves CalData as it was passed.
        /// </summary>
        public virtual bool GetALCCalData(ref ALCCalStruct CalData)
        {
            Boolean bRetVal = false;
            return bRetVal;
        }

        public virtual bool LoadALCCalData(ref ALCCalStruct CalData)
        {
            Boolean bRetVal = false;
            return bRetVal;
        }

        public virtual bool LoadLOCalData(ref LOCalStruct_46Pts CalData)
        {
            Boolean bRetVal = false;
            return bRetVal;            
        }

        /// <summary>
        /// Reads a VCOCalStruct image from the driver and unpacks it field by field into CalData.
        /// It returns false, and leaves CalData unchanged, when the driver call fails.
        /// </summary>
        public virtual bool GetVCOCalData(ref VCOCalStruct CalData)
        {
            int RetSize = 1;
            int j;
            Boolean bRetVal = false;
            // The buffer holds the marshalled size of the whole struct. If the driver returns
            // fewer bytes, the bytes it did not fill stay zero and unpack as zero.
            RetSize = Marshal.SizeOf(CalData);

            byte[] Data = new byte[RetSize];

            /*------------------------------------------------------*/
            //                  Driver interface
            /*------------------------------------------------------*/
            lock (this.AccessLock)
            {
                
                    // The driver read runs under AccessLock, which serialises it against the other
                    // driver calls in this class. Only the copy into CalData happens after the
                    // lock is released.
                    if (KrakatoaDriverWrapper.WD_Driver_Get_Data(aa, Data, 0, ref RetSize, 0) != DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                        bRetVal = false;
                    else
                        bRetVal = true;
            }  //release lock

            if (bRetVal)
            {
                unsafe
                {
                    int i = 0;

                    // Each table is copied byte for byte, in host byte order, through a pointer to
                    // its first element. This requires every array in CalData to be non-null and
                    // non-empty, or taking element 0 throws. The order SrcVTDac, LOVTDac,
                    // SrcVTFreq, LOVTFreq must match LoadVCOCalData.
                    fixed (UInt32* p1 = &CalData.SrcVTDac[0])
                    {
                        byte* pSrcDac = (byte*)p1;
                        for (j = 0; j < (CalData.SrcVTDac.Length * 4); j++)
                            *pSrcDac++ = Data[i++];
                    }
                    fixed (UInt32* p2 = &CalData.LOVTDac[0])
                    {
                        byte* pLODac = (byte*)p2;
                        for (j = 0; j < (CalData.LOVTDac.Length * 4); j++)
                            *pLODac++ = Data[i++];
                    }
                    fixed (UInt32* p3 = &CalData.SrcVTFreq[0])
                    {
                        byte* pSrcFreq = (byte*)p3;
                        for (j = 0; j < (CalData.SrcVTFreq.Length * 4); j++)
                            *pSrcFreq++ = Data[i++];
                    }
                    fixed (UInt32* p4 = &CalData.LOVTFreq[0])
                    {
                        byte* pLOFreq = (byte*)p4;
                        for (j = 0; j < (CalData.LOVTFreq.Length * 4); j++)
                            *pLOFreq++ = Data[i++];
                    }

                    //Reassembling 16-bit Temperature Sensor.
                    //We had lost a byte when the number sent was a 16-bit integer.
                    CalData.TemperatureSensor = (Int16)(Data[i++] & 0xff);
                    // Bytes 0x3C, 0x0A give 0x0A3C = 2620 hundredths. The integer division below
                    // then yields 26 and drops the fraction.
                    CalData.TemperatureSensor += (Int16)((Data[i]&0xff) << 8);
                    CalData.TemperatureSensor = (Int16)(CalData.TemperatureSensor / 100);
                }
            }

            return bRetVal;
        }

        /// <summary>
        /// Lays out CalData in a local byte array in the same order GetVCOCalData reads it, then
        /// returns true.
        /// </summary>
        public virtual bool LoadVCOCalData(ref VCOCalStruct CalData)
        {
            int j;
            int d;
            /*************************************************/
            Int32 sizeVcoStruct = Marshal.SizeOf(CalData);
            byte[] b = new byte[sizeVcoStruct];

            // Because CalData is passed by ref, the caller's TemperatureSensor is left multiplied
            // by 100 after this call. Calling the method twice scales it twice.
            CalData.TemperatureSensor = (Int16)(CalData.TemperatureSensor * 100);
            d = 0;
            unsafe
            {
                fixed (UInt32* p1 = &CalData.SrcVTDac[0])
                {
                    byte* pSrcDac = (byte*)p1;
                    for (j = 0; j < (CalData.SrcVTDac.Length * 4); j++)
                        b[d++] = *pSrcDac++;
                }
                fixed (UInt32* p2 = &CalData.LOVTDac[0])
                {
                    byte* pLODac = (byte*)p2;
                    for (j = 0; j < (CalData.LOVTDac.Length * 4); j++)
                        b[d++] = *pLODac++;
                }
                fixed (UInt32* p3 = &CalData.SrcVTFreq[0])
                {
                    byte* pSrcFreq = (byte*)p3;
                    for (j = 0; j < (CalData.SrcVTFreq.Length * 4); j++)
                        b[d++] = *pSrcFreq++;
                }
                fixed (UInt32* p4 = &CalData.LOVTFreq[0])
                {
                    byte* pLOFreq = (byte*)p4;
                    for (j = 0; j < (CalData.LOVTFreq.Length * 4); j++)
                        b[d++] = *pLOFreq++;
                }
            }

            //We need to rebuild the Temp Sensor . This is due to the fact that when it's sent down it's a
            //16 bit integer.
            b[d++] = (byte)(CalData.TemperatureSensor & 0xff);
            // The high-byte slot is still zero here, so adding to it has the same effect as
            // assigning it.
            b[d] += (byte)((CalData.TemperatureSensor >> 8) & 0xff);

            sizeVcoStruct = Marshal.SizeOf(CalData);
            
            return true;
        }

        /// <summary>
        /// Reads a FACTORY_IF_NORM_CONFIG image from the driver and unpacks it in this order: time
        /// stamp, CalVal bytes, one padding byte, the Freq table, DataPoints, TemperatureSensor and
        /// Checksum. LoadIFNormalizationData writes the same order.
        /// </summary>
        public virtual bool GetIFNormalizationData(ref FACTORY_IF_NORM_CONFIG CalData)
        {
            int RetSize = 1;
            int j;
            Boolean bRetVal = false;
            RetSize = Marshal.SizeOf(CalData);

            byte[] Data = new byte[RetSize];

            /*------------------------------------------------------*/
            //                  Driver interface
            /*------------------------------------------------------*/
            lock (this.AccessLock)
            {
                if (KrakatoaDriverWrapper.WD_Driver_Get_Data(aa, Data, 0, ref RetSize, 0) != DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                    bRetVal = false;
                else
                    bRetVal = true;
            }  //release lock

            if (bRetVal)
            {
                unsafe
                {
                    int i = 0;

                    //open time stamp struct
                    RetSize = sizeof(TIME_STAMP_STRUCT);
                    // The time stamp is copied raw, in the struct's own layout, so its byte count
                    // is sizeof(TIME_STAMP_STRUCT) and not the sum of its field sizes.
                    fixed (TIME_STAMP_STRUCT* p1 = &CalData.time_stamp)
                    {
                        byte* p2 = (byte*)p1;
                        for (j = 0; j < RetSize; j++)
                            *p2++ = Data[i++];
                    }

                    //Get CalVal
                    fixed (byte* p3 = &CalData.CalVal[0])
                    {
                        byte* pCal = p3;
                        for (j = 0; j < (CalData.CalVal.Length); j++)
                            *pCal++ = Data[i++];
                    }

                    // This skipped byte corresponds to the zero byte LoadIFNormalizationData
                    // writes after CalVal. Removing the skip shifts every later field by one byte.
                    i++;  //skip over padding byte

                    //Get Freq list
                    fixed (UInt32* p4 = &CalData.Freq[0])
                    {
                        byte* pLOFreq = (byte*)p4;
                        for (j = 0; j < (CalData.Freq.Length * 4); j++)
                            *pLOFreq++ = Data[i++];
                    }

                    //Reassembling 16-bit data point count.
                    CalData.DataPoints = (UInt16)(Data[i++] & 0xff);
                    // DataPoints is little-endian on the wire. For example, bytes 0x2E, 0x01 give
                    // 0x012E = 302.
                    CalData.DataPoints += (UInt16)((Data[i++] & 0xff) << 8);

                    //Reassembling 16-bit Temperature Sensor.
                    //We had lost a byte when the number sent was a 16-bit integer.
                    CalData.TemperatureSensor = (Int16)(Data[i++] & 0xff);
                    CalData.TemperatureSensor += (Int16)((Data[i++] & 0xff) << 8);

                    //Reassembling 32-bit Checksum sensor.
                    CalData.Checksum = (Data[i++] & 0xff);
                    CalData.Checksum += ((Data[i++] & 0xff) << 8);
                    CalData.Checksum += ((Data[i++] & 0xff) << 16);
                    // The checksum is rebuilt from four bytes, lowest first. For example, 0x78,
                    // 0x56, 0x34, 0x12 give 0x12345678.
                    CalData.Checksum += ((Data[i++] & 0xff) << 24);

                    //Get Temp data
                    CalData.TemperatureSensor = (Int16)(CalData.TemperatureSensor / 100);
                }
            }

            return bRetVal;
        }

        /// <summary>
        /// Mirrors GetIFNormalizationData by writing the same fields into a local byte array,
        /// including the padding byte after CalVal. The method returns true.
        /// </summary>
        public virtual bool LoadIFNormalizationData(ref FACTORY_IF_NORM_CONFIG CalData)
        {
            int j;
            int d;
            /*************************************************/
            Int32 sizeVcoStruct = Marshal.SizeOf(CalData);
            byte[] b = new byte[sizeVcoStruct];

            // As in LoadVCOCalData, the caller's TemperatureSensor is left scaled by 100 because
            // CalData is passed by ref.
            CalData.TemperatureSensor = (Int16)(CalData.TemperatureSensor * 100);
            d = 0;
            unsafe
            {
                fixed (TIME_STAMP_STRUCT* p1 = &CalData.time_stamp)
                {
                    byte* p2 = (byte*)p1;
                    for (j = 0; j < sizeof(TIME_STAMP_STRUCT); j++)
                        b[d++] = *p2++;
                }

                fixed (byte* p3 = &CalData.CalVal[0])
                {
                    byte* pCalVal = p3;
                    for (j = 0; j < (CalData.CalVal.Length); j++)
                        b[d++] = *pCalVal++;
                }

                #region Add a byte for spacing
                // This zero byte keeps the Freq table at the offset where GetIFNormalizationData
                // expects it, just after the byte that read skips.
                b[d++] = 0;
                #endregion
                fixed (UInt32* p4 = &CalData.Freq[0])
                {
                    byte* pFreq = (byte*)p4;
                    for (j = 0; j < (CalData.Freq.Length * 4); j++)
                        b[d++] = *pFreq++;
                }

                #region 3 Numbers needing fixing
                b[d++] = (byte)(CalData.DataPoints & 0xff);
                // The buffer is freshly allocated, so the slot being added to is still zero and
                // the += stores the high byte.
                b[d++] += (byte)((CalData.DataPoints >> 8) & 0xff);

                //We need to rebuild the Temp Sensor . This is due to the fact that when it's sent down it's a
                //16 bit integer.
                b[d++] = (byte)(CalData.TemperatureSensor & 0xff);
                b[d++] += (byte)((CalData.TemperatureSensor >> 8) & 0xff);

                //Reassembling 32-bit Checksum sensor.
                b[d++] = (byte)(CalData.Checksum & 0xff);
                b[d++] += (byte)((CalData.Checksum >> 8) & 0xff);
                b[d++] += (byte)((CalData.Checksum >> 16) & 0xff);
                // The top byte is shifted by NUM_PERIOD_BIT24 from DspConst. The lower bytes use
                // literal shifts of 8 and 16.
                b[d++] += (byte)((CalData.Checksum >> NUM_PERIOD_BIT24) & 0xff);
                #endregion
            }

            sizeVcoStruct = Marshal.SizeOf(CalData);

            return true;        
        }

        #region Flat Power Cal

        /// <summary>
        /// Retrieve Flat power cal data from DSP module and return in managed-code struct
        /// </summary>
        /// <param name="CalData"></param>
        /// <returns></returns>
        public virtual bool GetFlatPowerCalData(ref FlatPwrCalStruct CalData)
        {
            // The record layout is: time stamp, FreqPoints, 2 padding bytes, the Freq table, then
            // one block per PwrCal entry, then temperature, Padding2 and Checksum.
            int RetSize = 1;
            int j;
            Boolean bRetVal = false;
            RetSize = Marshal.SizeOf(CalData);

            byte[] Data = new byte[RetSize];

            /*------------------------------------------------------*/
            //                  Driver interface
            /*------------------------------------------------------*/
            lock (this.AccessLock)
            {
                // As with the other reads, the driver fetch happens under AccessLock and the
                // unpacking happens after the lock is released. A failed fetch leaves CalData
                // untouched.
                if (KrakatoaDriverWrapper.WD_Driver_Get_Data(aa, Data, 0, ref RetSize, 0) != DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                    bRetVal = false;
                else
                    bRetVal = true;
            }  //release lock

            if (bRetVal)
            {
                unsafe
                {
                    int i = 0;

                    //open time stamp struct
                    RetSize = sizeof(TIME_STAMP_STRUCT);
                    fixed (TIME_STAMP_STRUCT* p1 = &CalData.time_stamp)
                    {
                        byte* p2 = (byte*)p1;
                        for (j = 0; j < RetSize; j++)
                            *p2++ = Data[i++];
                    }

                    //Get freq list count
                    CalData.FreqPoints = (UInt16)(Data[i++] & 0xff);
                    CalData.FreqPoints += (UInt16)((Data[i++] & 0xff) << 8);

                    // Skips the two bytes LoadFlatPowerCalData writes as zero after FreqPoints.
                    i += 2;  //skip over 2 padding bytes

                    //Get Freq list
                    fixed (UInt32* p4 = &CalData.Freq[0])
                    {
                        byte* pLOFreq = (byte*)p4;
                        for (j = 0; j < (CalData.Freq.Length * 4); j++)
                            *pLOFreq++ = Data[i++];
                    }

                    //Get power data
                    for (int cal = 0; cal < CalData.PwrCal.Length; cal++)
                    {
                        //Get num pwr points
                        CalData.PwrCal[cal].PwrPoints = Data[i++];
                        // Each PwrCal block starts with a count byte and three padding bytes, and
                        // this read keeps the padding bytes too.
                        CalData.PwrCal[cal].Padding1 = Data[i++];
                        CalData.PwrCal[cal].Padding2 = Data[i++];
                        CalData.PwrCal[cal].Padding3 = Data[i++];

                        //Get target power list (NOTE: SIGNED INTEGER)
                        fixed (short* p2 = &CalData.PwrCal[cal].TargetPwr[0])
                        {
                            byte* ptr;
                            ptr = (byte*)p2;
                            for (j = 0; j < (CalData.PwrCal[cal].TargetPwr.Length * 2); j++)
                                *ptr++ = Data[i++];
                        }

                        //get power cal list values (SIGNED INTEGER)
                        fixed (short* p2 = &CalData.PwrCal[cal].Pwr[0])
                        {
                            byte* ptr;
                            ptr = (byte*)p2;
                            // The Pwr block holds one short per frequency per target power. For
                            // example, 4 frequencies and 3 targets give 4×3×2 = 24 bytes. Pwr must
                            // hold at least Freq.Length×TargetPwr.Length elements, because the
                            // copy goes through a raw pointer.
                            for (j = 0; j < (CalData.Freq.Length * CalData.PwrCal[cal].TargetPwr.Length* 2); j++)
                                *ptr++ = Data[i++];
                        }

                        //Get Atten cal list values (Unsigned Int)
                        fixed (UInt16* p2 = &CalData.PwrCal[cal].Atten[0])
                        {
                            byte* ptr;
                            ptr = (byte*)p2;
                            // Atten uses the same Freq.Length×TargetPwr.Length count as Pwr,
                            // stored as unsigned 16-bit values, and has the same length
                            // requirement.
                            for (j = 0; j < (CalData.Freq.Length * CalData.PwrCal[cal].TargetPwr.Length * 2); j++)
                                *ptr++ = Data[i++];
                        }
                    }

                    //Reassembling 16-bit Temperature Sensor.
                    CalData.TemperatureSensor = (Int16)(Data[i++] & 0xff);
                    CalData.TemperatureSensor += (Int16)((Data[i++] & 0xff) << 8);
                    // Stored in hundredths, so 2550 becomes 25.
                    CalData.TemperatureSensor = (Int16)(CalData.TemperatureSensor / 100);

                    //Reassembling 16bit padding 
                    CalData.Padding2 = (UInt16)(Data[i++] & 0xff);
                    CalData.Padding2 += (UInt16)((Data[i++] & 0xff) << 8);

                    //Reassembling 32-bit Checksum sensor.
                    CalData.Checksum = (Data[i++] & 0xff);
                    CalData.Checksum += ((Data[i++] & 0xff) << 8);
                    CalData.Checksum += ((Data[i++] & 0xff) << 16);
                    // The last checksum byte uses i without incrementing it, because nothing is
                    // read after it.
                    CalData.Checksum += ((Data[i] & 0xff) << 24);
                }
            }
            return bRetVal;
        }

        /// <summary>
        /// Write managed-code struct data to DSP module
        /// </summary>
        /// <param name="CalData"></param>
        /// <returns></returns>
        public virtual bool LoadFlatPowerCalData(ref FlatPwrCalStruct CalData)
        {
            int j;
            int d;
            /*************************************************/
            Int32 sizeVcoStruct = Marshal.SizeOf(CalData);
            byte[] b = new byte[sizeVcoStruct];
            
            d = 0;
            unsafe
            {
                //write time stamp
                fixed (TIME_STAMP_STRUCT* p1 = &CalData.time_stamp)
                {
                    byte* p2 = (byte*)p1;
                    for (j = 0; j < sizeof(TIME_STAMP_STRUCT); j++)
                        b[d++] = *p2++;
                }

                //freq points
                b[d++] = (byte)(CalData.FreqPoints & 0xff);
                b[d++] = (byte)((CalData.FreqPoints >> 8) & 0xff);
                // Two zero bytes keep the Freq table at the offset the read side expects after it
                // skips two bytes.
                b[d++] = 0;
                b[d++] = 0;

                //frequency list values
                fixed (UInt32* p4 = &CalData.Freq[0])
                {
                    byte* pFreq = (byte*)p4;
                    for (j = 0; j < (CalData.Freq.Length * 4); j++)
                        b[d++] = *pFreq++;
                }

                //flat power data
                for (int cal = 0; cal < CalData.PwrCal.Length; cal++)
                {
                    //num power data points
                    b[d++] = CalData.PwrCal[cal].PwrPoints;
                    b[d++] = CalData.PwrCal[cal].Padding1;
                    b[d++] = CalData.PwrCal[cal].Padding2;
                    b[d++] = CalData.PwrCal[cal].Padding3;
                    //Get target power list (NOTE: SIGNED INTEGER)
                    fixed (short* p2 = &CalData.PwrCal[cal].TargetPwr[0])
                    {
                        byte* ptr;
                        ptr = (byte*)p2;
                        for (j = 0; j < (CalData.PwrCal[cal].TargetPwr.Length * 2); j++)
                            b[d++] = *ptr++;
                    }

                    //power cal list values (SIGNED INTEGER)
                    fixed (short* p2 = &CalData.PwrCal[cal].Pwr[0])
                    {
                        byte* ptr;
                        ptr = (byte*)p2;
                        // The byte count is Freq.Length×TargetPwr.Length×2, the same count the
                        // read side uses.
                        for (j = 0; j < (CalData.Freq.Length * CalData.PwrCal[cal].TargetPwr.Length * 2); j++)
                            b[d++] = *ptr++;
                    }

                    //Atten cal list values (UNSIGNED INTEGER)
                    fixed (UInt16* p2 = &CalData.PwrCal[cal].Atten[0])
                    {
                        byte* ptr;
                        ptr = (byte*)p2;
                        for (j = 0; j < (CalData.Freq.Length * CalData.PwrCal[cal].TargetPwr.Length * 2); j++)
                            b[d++] = *ptr++;
                    }
                }

                //temperature data
                b[d++] = (byte)(CalData.TemperatureSensor & 0xff);
                // Unlike LoadVCOCalData and LoadIFNormalizationData, this method writes
                // TemperatureSensor exactly as held in CalData, without multiplying by 100.
                b[d++] = (byte)((CalData.TemperatureSensor >> 8) & 0xff);

                // These two bytes are always written as zero, whatever CalData.Padding2 holds.
                b[d++] = 0;
                b[d++] = 0;

                //checksum
                b[d++] = (byte)(CalData.Checksum & 0xff);
                b[d++] = (byte)((CalData.Checksum >> 8) & 0xff);
                b[d++] = (byte)((CalData.Checksum >> 16) & 0xff);
                b[d++] = (byte)((CalData.Checksum >> NUM_PERIOD_BIT24) & 0xff);
               
            }

            sizeVcoStruct = Marshal.SizeOf(CalData);

            return true;
        }

        #endregion

        /// <summary>
        /// Writes a first-use time stamp and then reads it back, so the cached firstUseTimeStamp
        /// reflects what the device reports. The read-back is skipped when the write returns false.
        /// </summary>
        public virtual bool SetGetFirstUseTimeStamp(ITimeStamp dt)
        {
            //Write first use timestamp data
            bool retval = true;

            // The base SetFirstUseDateTimeStamp returns true unless WriteMsgData throws, so with
            // the base implementation the read-back follows every completed write.
            retval = SetFirstUseDateTimeStamp(dt);

            if(retval)
                retval = GetFirstUseTimeStamp();

            return retval;
        }

        protected virtual bool SetFirstUseDateTimeStamp(ITimeStamp dt)
        {
            unsafe
            {
                TIME_STAMP_STRUCT t = new TIME_STAMP_STRUCT();
                // The narrowing casts are unchecked. A Year that fits 16 bits is kept, but any
                // other field above 255 wraps; for example, 300 becomes 44.
                t.Year = (ushort)dt.Year;
                t.Month = (byte)dt.Month;
                t.Date = (byte)dt.Date;
                t.Minute = (byte)dt.Minute;
                t.Hour = (byte)dt.Hour;
                t.Second = (byte)dt.Second;
                int size = sizeof(TIME_STAMP_STRUCT);
                byte[] b = new byte[size];
                // t is a local struct, so its address can be taken without fixed. Its bytes,
                // including any layout padding, are copied in host order into the message buffer.
                byte* p2 = (byte*)&t;
                for (int j = 0; j < size; j++)
                    b[j] = *p2++;
                WriteMsgData(CommandType.CONFIG, MessageType.ISR_NIOS_GET_FIRST_USE_TIME_STAMP, ref b, ref size);
            }

            return true;
        }

        /// <summary>
        /// Refreshes the cached firstUseTimeStamp from the device. The fields are copied one by one
        /// only on success, so a failed read leaves the previous cached values in place.
        /// </summary>
        protected virtual bool GetFirstUseTimeStamp()
        {
            bool retval = true;
            TIME_STAMP_STRUCT t = new TIME_STAMP_STRUCT();
            retval = GetFirstUseTimeStamp(ref t);
            if (retval)
            {
                firstUseTimeStamp.Date = t.Date;
                firstUseTimeStamp.Hour = t.Hour;
                firstUseTimeStamp.Minute = t.Minute;
                firstUseTimeStamp.Month = t.Month;
                firstUseTimeStamp.Second = t.Second;
                firstUseTimeStamp.Year = t.Year;
            }
            return retval;

        }

        /// <summary>
        /// The QUERY message is sent first, so the device has the time stamp ready for the driver
        /// read that follows. The call order is required.
        /// </summary>
        protected virtual unsafe bool GetFirstUseTimeStamp(ref TIME_STAMP_STRUCT timeStamp)
        {
            int RetSize = 1;
            bool retVal = WriteMsgOnly(CommandType.QUERY, MessageType.ISR_NIOS_RETURN_FIRST_USE_TIME_STAMP);

            RetSize = sizeof(TIME_STAMP_STRUCT);
            byte[] Data = new byte[RetSize];

            /*------------------------------------------------------*/
            //                  Driver interface
            /*------------------------------------------------------*/
            lock (this.AccessLock)
            {
                if (KrakatoaDriverWrapper.WD_Driver_Get_Data(aa, Data, 0, ref RetSize, 0) != DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                    retVal = false;
                else
                    retVal = true;
            }  //release lock

            if (retVal)
            {
                unsafe
                {
                    fixed (TIME_STAMP_STRUCT* p1 = &timeStamp)
                    {
                        byte* p2 = (byte*)p1;
                        // RetSize is passed by ref to the driver, so this loop copies as many
                        // bytes as the driver reported rather than a fixed count.
                        for (int j = 0; j < RetSize; j++)
                            *p2++ = Data[j];
                    }
                }
            }



            return retVal;
        }

        /// <summary>
        /// Reads the one-byte ready-for-trigger register. Any non-zero value counts as ready, and a
        /// failed read is treated as not ready.
        /// </summary>
        protected virtual void ReadReadyForTrigger()
        {
            byte[] bRTrigly = new byte[1];
            if (USBRead(HDevice, RegRamType.READY_FOR_TRIGGER, ref bRTrigly, 1))
            {
                if (bRTrigly[0] != 0)
                {
                    lastReadyForTrigger = true;
                }
                else
                    lastReadyForTrigger = false;
            }
            else
                lastReadyForTrigger = false;
        }

        /// <summary>
        /// Clears the ready-for-trigger register by writing a single zero byte. It returns the
        /// result of the write, and the cached lastReadyForTrigger is not changed here.
        /// </summary>
        public virtual bool SetTriggerReadyToFalse()
        {
            int iRet = 1;
            byte[] data = new byte[iRet];
            data[0] = 0;
            bool outcome = USBWrite(HDevice, 0xfe, RegRamType.READY_FOR_TRIGGER, ref data, ref iRet);
            return outcome;
        }

        /// <summary>
        /// Brackets the register read with READING and DONE_READING, so that status readers can
        /// tell when LastReadyForTrigger has been refreshed. It returns true even when the read
        /// failed, in which case LastReadyForTrigger is false.
        /// </summary>
        public virtual bool GetReadyForTrigger()
        {
            readyForTriggerStatus = MTEnum.NIOSQueryStatus.READING;
            ReadReadyForTrigger();
            
            readyForTriggerStatus = MTEnum.NIOSQueryStatus.DONE_READING;
            return true;
        }

        public bool LastReadyForTrigger
        {
            get
            {
                return lastReadyForTrigger;
            }
        }

        /// <summary>
        /// The setter updates the status under ReadDataLock. The getter reads the field without
        /// taking the lock.
        /// </summary>
        public MTEnum.NIOSQueryStatus ReadyForTriggerReadStatus
        {
            get
            {
                return readyForTriggerStatus;
            }
            set
            {
                lock (ReadDataLock)
                {
                    readyForTriggerStatus = value;
                }
            }
        }


        /// <summary>
        /// Plain flag, stored and returned with no locking or device access.
        /// </summary>
        public bool CanSendRepeatSweep
        {
            get
            {
                return canSendRepeatSweep;
            }
            set
            {
                canSendRepeatSweep = value;
            }
        }

        /// <summary>
        /// Plain flag, stored and returned with no locking or device access.
        /// </summary>
        public bool WriteSingleSweepFlag
        {
            get
            {
                return writeSingleSweepFlag;
            }
            set
            {
                writeSingleSweepFlag = value;
            }
        }

        /// <summary>
        /// Clean up any explicitly stored references
        /// </summary>
        public virtual void Cleanup()
        {
            // The fetch thread reads these references: it stops before they are dropped.
            AbortThread();
            // Drops the buffer and trace-queue references.
            DataBuffer = null;
            traceDataQueue = null;
            q_S21 = null;
            q_S12 = null;
            q_S21_Raw = null;       //two dimensional array to hold multiple traces in any mode
            q_S12_Raw = null;       //two dimensional array to hold multiple traces in any mode
            q_B2_Raw = null;       //two dimensional array to hold multiple traces in any mode
            q_B1_Raw = null;       //two dimensional array to hold multiple traces in any mode
            // Walks every channel from ChA up to, but not including, NonApplicable. This relies on
            // the channel values being consecutive and ordered in the enum, and it clears each
            // channel's frequency and index lists.
            for (MTEnum.ChannelEnum ch = MTEnum.ChannelEnum.ChA; ch < MTEnum.ChannelEnum.NonApplicable; ch++)
            {
                Channels[ch].frequencyList = null;
                Channels[ch].freqIndexList = null;
                Channels[ch].powerIndexList = null;
            }
        }

        /// <summary>
        /// Each get sends a QUERY to the device and reads one byte back. A failed driver read
        /// returns 0 and leaves mollyfreqopt as it was.
        /// </summary>
        public byte FrequencyOption     //Check to include 40 GHz
        {
            get
            {
                int RetSize = sizeof(byte);
                byte[] Data = new byte[1];
                WriteMsgOnly(CommandType.QUERY,
                                MessageType.ISR_GET_FREQUENCY_OPT);
                /*------------------------------------------------------*/
                //                  Driver interface
                /*------------------------------------------------------*/
                lock (this.AccessLock)
                {
                    // The return statements leave the lock block, which releases AccessLock on
                    // both paths.
                    if (KrakatoaDriverWrapper.WD_Driver_Get_Data(aa, Data, 0, ref RetSize, 0) != DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                    {
                        return 0;
                    }
                    else
                    {
                        mollyfreqopt = Data[0];
                        return mollyfreqopt;
                    }
                }

            }
            set
            {
                byte[] b = new byte[sizeof(byte)];
                int size = sizeof(byte);
                b[0] = value;
                // The cached mollyfreqopt changes only when the device accepted the write, so the
                // cache does not drift from the device on failure.
                bool bRetVal = WriteMsgData(CommandType.CONFIG,
                    MessageType.ISR_SET_FREQUENCY_OPT, ref b, ref size);
                if (bRetVal)
                    mollyfreqopt = value;
            }
        }
        /// <summary>
        /// Write-only property. The value is sent as a one-byte CONFIG message, the result of the
        /// write is ignored, and no copy is kept.
        /// </summary>
        public byte BackplaneVersion
        {
            set
            {
                byte[] b = new byte[sizeof(byte)];
                int size = sizeof(byte);
                b[0] = value;
                WriteMsgData(CommandType.CONFIG,
                    MessageType.ISR_SET_BACKP, ref b, ref size);
            }
        }
        /// <summary>
        /// Sends the trigger-out setting as a one-byte CONFIG message and ignores the result.
        /// </summary>
        public void SetTriggerOut(byte setting)
        {
            byte[] b = new byte[sizeof(byte)];
            int size = sizeof(byte);
            b[0] = setting;
            WriteMsgData(CommandType.CONFIG,
                MessageType.ISR_SET_TRIGOUT, ref b, ref size);    
        }


        #region Multi-channel support

            #region Channel Enabled Property
            /// <summary>
            /// Reads the channels-supported register live on each access. Only the exact marker
            /// value 0xA5 counts as supported, and any other value or a failed read gives false.
            /// </summary>
            private bool _ChannelsSupported
            {
                get
                {
                    int size = 1;
                    byte[] b = new byte[size];
                    bool rslt = false;

                    if (USBRead(hDevice, RegRamType.CHANNELS_SUPPORTED, ref b, size))
                    {
                        rslt = (b[0] == 0xA5);
                    }

                    return rslt;
                }
            }

            /// <summary>
            /// Returns the stored m_ChannelsSupported field, not a fresh register read like
            /// _ChannelsSupported.
            /// </summary>
            public bool ChannelsSupported
            {
                get { return m_ChannelsSupported; }
            }

            /// <summary>
            /// Determines if multi-channel measurements are enabled
            /// </summary>
            protected bool ChannelsEnabled
            {
                get { return m_ChannelsEnabled; }
                // When channels are not supported, or the USB write fails, the assignment is
                // ignored and m_ChannelsEnabled keeps its old value.
                set
                {
                    bool rslt = false;
                    if (m_ChannelsSupported)
                    {
                        int size = 1;
                        byte[] b = new byte[1];
                        b[0] = value ? (byte)1 : (byte)0;
                        rslt = USBWrite(hDevice, 0xfe, RegRamType.CHANNELS_ENABLED, ref b, ref size);
                        if (rslt) m_ChannelsEnabled = value;
                    }
                }
            }
            #endregion

            #region Active Channel Property
            /// <summary>
            /// Gets/sets the ActiveChannel
            /// </summary>
            public virtual uint ActiveChannel
            {
                // Channel enum values start at 0, but callers see channel numbers starting at 1.
                // For example, an active channel of ChA reads as 1.
                get { return ((uint)_ActiveChannel) + 1; }  //convert zero-based c# enum val to legacy interger
                set
                {
                    // Ignored when channels are not supported. The subtraction is unsigned, so
                    // callers must pass 1 or higher; passing 0 wraps around instead of selecting
                    // ChA.
                    if (m_ChannelsSupported)
                    {
                        _ActiveChannel = (MTEnum.ChannelEnum)(value - 1);  //convert legacy 1-based integer val to c#-style enum
                    }
                }
            }
            #endregion

        #endregion
    }
}
