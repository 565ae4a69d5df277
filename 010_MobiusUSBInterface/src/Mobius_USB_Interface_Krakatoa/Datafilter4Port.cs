/*
 * Turns the raw sample records from two paired USB measurement devices into packed trace messages.
 * The fetch method waits under AccessLock until both devices are ready and reads their buffers. It
 * translates records one pair at a time (one record per device) into a queue. Each pair then
 * becomes an eight-receiver trace point: ConvertRawMeasData decodes each 128-bit fixed-point value
 * and removes the IF gain. Points are serialized into a forward or reverse stream and wrapped with
 * a trace header and a 48-byte message header. If the first pair belongs to a channel in a
 * different operation mode, the fetch saves its counts, sets _ModeOfOperationChanged and hands
 * off, so the next call skips the device read.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Management;
using System.Runtime.ExceptionServices;
using System.Security;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;
using RalleRa;
using Mobius_USB_Interface;

namespace Mobius_USB_Interface_Krakatoa
{
    public partial class DataFilter4Port : DataFilter
    {
       #region BridgeRawStructs

        /// <summary>
        /// Fills the eight-slot raw array from the "_2" fields. Slots 0-3 hold a1, b1, b2, a2 from
        /// the first record and slots 4-7 the same receivers from the second record. Each low word
        /// (real_0, imag_0) is stored one greater than its source field, while high words are
        /// copied unchanged. RawData must have at least eight elements or the indexing throws.
        /// </summary>
        protected void ArrangeRawDataStruct_IF2(KrakatoaMeasurementData4PortMobius MeasurementToTranslate,
                                                    KrakatoaMeasurementData4PortMobius MeasurementToTranslate4Port, ref PackRawData [] RawData)
        {
            int ctr = 0;

            //a1
            RawData[ctr].real_1 = MeasurementToTranslate.a1_r_1_2;
            // Only the low words get the +1; for example a source a1_r_0_2 of 5 is stored as 6.
            RawData[ctr].real_0 = MeasurementToTranslate.a1_r_0_2 + 1;

            RawData[ctr].imag_1 = MeasurementToTranslate.a1_i_1_2;
            RawData[ctr].imag_0 = MeasurementToTranslate.a1_i_0_2+1;

            //b1
            ctr = 1;

            RawData[ctr].real_1 = MeasurementToTranslate.b1_r_1_2;
            RawData[ctr].real_0 = MeasurementToTranslate.b1_r_0_2 + 1;

            RawData[ctr].imag_1 = MeasurementToTranslate.b1_i_1_2;
            RawData[ctr].imag_0 = MeasurementToTranslate.b1_i_0_2+1;
            //b2
            ctr = 2;

            RawData[ctr].real_1 = MeasurementToTranslate.b2_r_1_2;
            RawData[ctr].real_0 = MeasurementToTranslate.b2_r_0_2 + 1;

            RawData[ctr].imag_1 =MeasurementToTranslate.b2_i_1_2;
            RawData[ctr].imag_0 = MeasurementToTranslate.b2_i_0_2 + 1;
            //a2
            ctr = 3;

            RawData[ctr].real_1 = MeasurementToTranslate.a2_r_1_2;
            RawData[ctr].real_0 = MeasurementToTranslate.a2_r_0_2+1;

            RawData[ctr].imag_1 = MeasurementToTranslate.a2_i_1_2;
            RawData[ctr].imag_0 = MeasurementToTranslate.a2_i_0_2 + 1;

            // The fetch reads slots 4-7 as the a3, b3, b4, a4 receivers, so the second record must
            // go here in the same a1, b1, b2, a2 order as slots 0-3.
            ctr = 4;
            //a1
            RawData[ctr].real_1 = MeasurementToTranslate4Port.a1_r_1_2;
            RawData[ctr].real_0 = MeasurementToTranslate4Port.a1_r_0_2 + 1;

            RawData[ctr].imag_1 = MeasurementToTranslate4Port.a1_i_1_2;
            RawData[ctr].imag_0 = MeasurementToTranslate4Port.a1_i_0_2 + 1;

            //b1
            ctr = 5;

            RawData[ctr].real_1 = MeasurementToTranslate4Port.b1_r_1_2;
            RawData[ctr].real_0 = MeasurementToTranslate4Port.b1_r_0_2 + 1;

            RawData[ctr].imag_1 = MeasurementToTranslate4Port.b1_i_1_2;
            RawData[ctr].imag_0 = MeasurementToTranslate4Port.b1_i_0_2 + 1;
            //b2
            ctr = 6;

            RawData[ctr].real_1 = MeasurementToTranslate4Port.b2_r_1_2;
            RawData[ctr].real_0 = MeasurementToTranslate4Port.b2_r_0_2 + 1;

            RawData[ctr].imag_1 = MeasurementToTranslate4Port.b2_i_1_2;
            RawData[ctr].imag_0 = MeasurementToTranslate4Port.b2_i_0_2 + 1;
            //a2
            ctr = 7;

            RawData[ctr].real_1 = MeasurementToTranslate4Port.a2_r_1_2;
            RawData[ctr].real_0 = MeasurementToTranslate4Port.a2_r_0_2 + 1;

            RawData[ctr].imag_1 = MeasurementToTranslate4Port.a2_i_1_2;
            RawData[ctr].imag_0 = MeasurementToTranslate4Port.a2_i_0_2 + 1;

        }

        /// <summary>
        /// Same eight-slot layout and low-word +1 as the "_2" variant, built from the "_3" fields
        /// of both records.
        /// </summary>
        protected void ArrangeRawDataStruct_IF3(KrakatoaMeasurementData4PortMobius MeasurementToTranslate,
                                                    KrakatoaMeasurementData4PortMobius MeasurementToTranslate4Port, ref PackRawData[] RawData)
        {
            int ctr = 0;

            //a1
            RawData[ctr].real_1 = MeasurementToTranslate.a1_r_1_3;
            RawData[ctr].real_0 = MeasurementToTranslate.a1_r_0_3 + 1;

            RawData[ctr].imag_1 = MeasurementToTranslate.a1_i_1_3;
            RawData[ctr].imag_0 = MeasurementToTranslate.a1_i_0_3 + 1;

            //b1
            ctr = 1;

            RawData[ctr].real_1 = MeasurementToTranslate.b1_r_1_3;
            RawData[ctr].real_0 = MeasurementToTranslate.b1_r_0_3 + 1;

            RawData[ctr].imag_1 = MeasurementToTranslate.b1_i_1_3;
            RawData[ctr].imag_0 = MeasurementToTranslate.b1_i_0_3 + 1;
            //b2
            ctr = 2;

            RawData[ctr].real_1 = MeasurementToTranslate.b2_r_1_3;
            RawData[ctr].real_0 = MeasurementToTranslate.b2_r_0_3 + 1;

            RawData[ctr].imag_1 = MeasurementToTranslate.b2_i_1_3;
            RawData[ctr].imag_0 =MeasurementToTranslate.b2_i_0_3 + 1;
            //a2
            ctr = 3;

            RawData[ctr].real_1 = MeasurementToTranslate.a2_r_1_3;
            RawData[ctr].real_0 = MeasurementToTranslate.a2_r_0_3 + 1;

            RawData[ctr].imag_1 = MeasurementToTranslate.a2_i_1_3;
            RawData[ctr].imag_0 = MeasurementToTranslate.a2_i_0_3 + 1;

            ctr = 4;
            //a1
            RawData[ctr].real_1 = MeasurementToTranslate4Port.a1_r_1_3;
            RawData[ctr].real_0 = MeasurementToTranslate4Port.a1_r_0_3 + 1;

            RawData[ctr].imag_1 = MeasurementToTranslate4Port.a1_i_1_3;
            RawData[ctr].imag_0 = MeasurementToTranslate4Port.a1_i_0_3 + 1;

            //b1
            ctr = 5;

            RawData[ctr].real_1 = MeasurementToTranslate4Port.b1_r_1_3;
            RawData[ctr].real_0 = MeasurementToTranslate4Port.b1_r_0_3 + 1;

            RawData[ctr].imag_1 = MeasurementToTranslate4Port.b1_i_1_3;
            RawData[ctr].imag_0 = MeasurementToTranslate4Port.b1_i_0_3 + 1;
            //b2
            ctr = 6;

            RawData[ctr].real_1 = MeasurementToTranslate4Port.b2_r_1_3;
            RawData[ctr].real_0 = MeasurementToTranslate4Port.b2_r_0_3 + 1;

            RawData[ctr].imag_1 = MeasurementToTranslate4Port.b2_i_1_3;
            RawData[ctr].imag_0 = MeasurementToTranslate4Port.b2_i_0_3 + 1;
            //a2
            ctr = 7;

            RawData[ctr].real_1 = MeasurementToTranslate4Port.a2_r_1_3;
            RawData[ctr].real_0 = MeasurementToTranslate4Port.a2_r_0_3 + 1;

            RawData[ctr].imag_1 = MeasurementToTranslate4Port.a2_i_1_3;
            RawData[ctr].imag_0 = MeasurementToTranslate4Port.a2_i_0_3 + 1;

  
        }

        /// <summary>
        /// Same eight-slot layout and low-word +1 as the "_2" variant, built from the "_4" fields
        /// of both records.
        /// </summary>
        protected void ArrangeRawDataStruct_IF4(KrakatoaMeasurementData4PortMobius MeasurementToTranslate, KrakatoaMeasurementData4PortMobius MeasurementToTranslate4Port, ref PackRawData [] RawData)
        {
            int ctr = 0;

            //a1
            RawData[ctr].real_1 = MeasurementToTranslate.a1_r_1_4;
            RawData[ctr].real_0 = MeasurementToTranslate.a1_r_0_4 + 1;

            RawData[ctr].imag_1 = MeasurementToTranslate.a1_i_1_4;
            RawData[ctr].imag_0 = MeasurementToTranslate.a1_i_0_4 + 1;

            //b1
            ctr = 1;

            RawData[ctr].real_1 = MeasurementToTranslate.b1_r_1_4;
            RawData[ctr].real_0 = MeasurementToTranslate.b1_r_0_4 + 1;

            RawData[ctr].imag_1 = MeasurementToTranslate.b1_i_1_4;
            RawData[ctr].imag_0 = MeasurementToTranslate.b1_i_0_4 + 1;
            //b2
            ctr = 2;

            RawData[ctr].real_1 = MeasurementToTranslate.b2_r_1_4;
            RawData[ctr].real_0 = MeasurementToTranslate.b2_r_0_4 + 1;

            RawData[ctr].imag_1 = MeasurementToTranslate.b2_i_1_4;
            RawData[ctr].imag_0 = MeasurementToTranslate.b2_i_0_4 + 1;
            //a2
            ctr = 3;

            RawData[ctr].real_1 = MeasurementToTranslate.a2_r_1_4;
            RawData[ctr].real_0 = MeasurementToTranslate.a2_r_0_4 + 1;

            RawData[ctr].imag_1 = MeasurementToTranslate.a2_i_1_4;
            RawData[ctr].imag_0 = MeasurementToTranslate.a2_i_0_4 + 1;

            ctr = 4;
            //a1
            RawData[ctr].real_1 = MeasurementToTranslate4Port.a1_r_1_4;
            RawData[ctr].real_0 = MeasurementToTranslate4Port.a1_r_0_4 + 1;

            RawData[ctr].imag_1 = MeasurementToTranslate4Port.a1_i_1_4;
            RawData[ctr].imag_0 = MeasurementToTranslate4Port.a1_i_0_4 + 1;

            //b1
            ctr = 5;

            RawData[ctr].real_1 = MeasurementToTranslate4Port.b1_r_1_4;
            RawData[ctr].real_0 = MeasurementToTranslate4Port.b1_r_0_4 + 1;

            RawData[ctr].imag_1 = MeasurementToTranslate4Port.b1_i_1_4;
            RawData[ctr].imag_0 = MeasurementToTranslate4Port.b1_i_0_4 + 1;
            //b2
            ctr = 6;

            RawData[ctr].real_1 = MeasurementToTranslate4Port.b2_r_1_4;
            RawData[ctr].real_0 = MeasurementToTranslate4Port.b2_r_0_4 + 1;

            RawData[ctr].imag_1 = MeasurementToTranslate4Port.b2_i_1_4;
            RawData[ctr].imag_0 = MeasurementToTranslate4Port.b2_i_0_4 + 1;
            //a2
            ctr = 7;

            RawData[ctr].real_1 = MeasurementToTranslate4Port.a2_r_1_4;
            RawData[ctr].real_0 = MeasurementToTranslate4Port.a2_r_0_4 + 1;

            RawData[ctr].imag_1 = MeasurementToTranslate4Port.a2_i_1_4;
            RawData[ctr].imag_0 = MeasurementToTranslate4Port.a2_i_0_4 + 1;
        }
#endregion

        /// <summary>
        /// Reads each part as a 128-bit two's-complement number with the "_1" word as the high
        /// half. The magnitude is high * periodScaleHigh + low / periodScaleLow, with the sign
        /// applied afterwards. The IF correction is then divided out when IFGain is 1.
        /// </summary>
        protected override void ConvertRawMeasData(uint PntNum, PackRawData RawData, byte IFGain, ref float realOut, ref float imagOut, float if_r, float if_i)
        {
            // Both scale factors are looked up per point on the measuring channel, so PntNum must
            // be a valid index into both arrays.
            double periodScaleLow = Channels[_MeasureChannel].NumPeriodScaleLow[PntNum];
            double periodScaleHigh = Channels[_MeasureChannel].NumPeriodScaleHigh[PntNum];
            double lowContribution, highContribution;
            float sign;

            //real part: the upper word carries the sign of the 128 bit value
            int upperWord = (int)(RawData.real_1 >> 32);
            sign = 1f;
            // The top bit of the high word marks a negative value. The int is sign-extended when
            // promoted to long, and the mask keeps only bit 31, so the test holds exactly when
            // that bit is set.
            if ((upperWord & 0x80000000L) == 0x80000000L)
            {
                // Negates the 128-bit value by inverting both halves and adding one. For -1 both
                // halves are all ones; inversion gives 0 and 0, there is no carry, and the low
                // half becomes 1, so the result is -(1 / periodScaleLow).
                RawData.real_1 = ~RawData.real_1;
                RawData.real_0 = ~RawData.real_0;
                // After inversion, ~real_0 == 0 means the low half is all ones, so adding one must
                // carry into the high half. Example: -2^64 (high all ones, low 0) inverts to high
                // 0 and low all ones, and the carry gives high 1, low 0, a magnitude of 2^64.
                if (~RawData.real_0 == 0)
                {
                    RawData.real_1 = RawData.real_1 + 1;
                    RawData.real_0 = 0;
                }
                else
                {
                    RawData.real_0 = RawData.real_0 + 1;
                }
                sign = -1f;
            }
            ulong lowWord = (ulong)RawData.real_0;
            // The two halves are combined in double and narrowed to float only once the sign is
            // applied.
            lowContribution = lowWord / periodScaleLow;
            highContribution = RawData.real_1 * periodScaleHigh;
            realOut = (float)(sign * (highContribution + lowContribution));

            //imaginary part
            upperWord = (int)(RawData.imag_1 >> 32);
            // The imaginary part goes through the same sign test, 128-bit negation with carry, and
            // scaling as the real part.
            sign = 1f;
            if ((upperWord & 0x80000000L) == 0x80000000L)
            {
                RawData.imag_1 = ~RawData.imag_1;
                RawData.imag_0 = ~RawData.imag_0;
                if (~RawData.imag_0 == 0)
                {
                    RawData.imag_1 = RawData.imag_1 + 1;
                    RawData.imag_0 = 0;
                }
                else
                {
                    RawData.imag_0 = RawData.imag_0 + 1;
                }
                sign = -1f;
            }
            lowWord = (ulong)RawData.imag_0;
            lowContribution = lowWord / periodScaleLow;
            highContribution = RawData.imag_1 * periodScaleHigh;
            imagOut = (float)(sign * (highContribution + lowContribution));

            //Remove the IF gain when it was applied
            if (IFGain == 1)
            {
                FloatComplex measured = new FloatComplex(realOut, imagOut);
                FloatComplex ifCorrection = new FloatComplex(if_r, if_i);
                FloatComplex corrected = measured / ifCorrection;
                realOut = corrected.Real;
                imagOut = corrected.Imag;
            }
        }

        /// <summary>
        /// Produces at most one packed trace message. tracePointsInByteFake is a one-slot array
        /// holding either the message or null. byteCount is the trace header plus point bytes,
        /// excluding the 48-byte message header, and is 0 when nothing is produced. deviceIdx picks
        /// which record's CurrentSrc sets the direction and reference channel, and the method may
        /// replace it with Device2Idx.
        /// </summary>
        protected unsafe void GetRawTraceDataBytesFromYodaBridge(uint deviceIdx, out byte[][] tracePointsInByteFake, out uint byteCount)
        {
            int max = 0;
            uint dataPktSize = 0;
            byteCount = 0;

            DspConst.TRACE_HEAD traceHead = new DspConst.TRACE_HEAD();
            DspConst.PCMSG_HEADER pcMsgHdr = new DspConst.PCMSG_HEADER();
            uint diffTraceMeasUnAdultered = 0;
            uint tmpCnt = 0;
           
            MemoryStream pcPtMemSteamStg1 = new MemoryStream();
            MemoryStream pcPtMemSteamStg2 = new MemoryStream();

            Queue<KrakatoaMeasurementData4PortMobius> queueData = null;
             MeasureConfigClass locMeasureConfigClass;
               KrakatoaMeasurementData4PortMobius tempData = new KrakatoaMeasurementData4PortMobius() ;
               DspConst.MEASUREMENT_DIRECTION measDir = DspConst.MEASUREMENT_DIRECTION.FORWARD;
            // Eight slots: four receivers from the first device followed by four from the second.
            PackRawData[] rawDataStruct = new PackRawData[8];
            // Every point overwrites these with references to the class's nominal or alternate IF
            // correction arrays, so the allocations here are never read.
            float[]
               locCurIF_r_nom = new float[4],
               locCurIF_i_nom = new float[4],
               curIF_r_nom_4Port = new float[4],
               curIF_i_nom_4Port = new float[4];



            #region Get RawData From Mobius
            // A pending mode change means the previous call already read both buffers and saved
            // its counts, so this call skips the device read.
            if ( _ModeOfOperationChanged == false)
            {
                SetReadyForNext(false);
            
                // Busy-waits, taking AccessLock on each pass, until the second device reports data
                // and the slave callback flag is set. The flag is consumed, so each callback
                // releases one fetch. The loop has no timeout and exits only through the break.
                do
                {
                        lock (AccessLock)
                    {
                        if (true == IsDataReady(Device2Idx) && true == _SlaveCallbackReceived)
                        {
                            _SlaveCallbackReceived = false;
                            break;
                        }
                    }
                } while (true);

                lock (AccessLock)
                {
                    // max comes back from the read; the second device's read below overwrites it.
                    GetRawData(DeviceIdx, ref DataBuffer, ref TotalBytes, ref ByteCounter, ref max);
         
                    // With simulation set to 1, the 4-port buffer becomes the same array as the
                    // first device's and its counters are copied, so both translations read the
                    // same bytes. A value other than 0 or 1 leaves the 4-port buffers as they
                    // were.
                    if(m_Simulate4PortData == 1)
                    {
                      DataBuffer4Port = DataBuffer;
                      TotalBytes4Port = TotalBytes;
                      ByteCounter4Port = ByteCounter;
                    }
                    else if (m_Simulate4PortData==0)
                    {

                        // deviceIdx is replaced here, which later decides which record supplies
                        // the source code and reference channel.
                        deviceIdx = Device2Idx;
                        GetRawData(Device2Idx, ref DataBuffer4Port, ref TotalBytes4Port, ref ByteCounter4Port, ref max);
                        TimeofLastUSBPoll = DateTime.Now;

                    }
                }
            }
            else
            {
                // Clearing the flag makes the following call read from the devices again; this
                // call runs on the count saved at the handoff.
                _ModeOfOperationChanged = false;
            }
            #endregion
         
            // Proceeds when the read returned records or a handoff saved a count.
            if (max > 0 || _tmpCountPreviousMode > 0 )
            {
                // The values saved at the handoff are restored and then zeroed, so they drive
                // exactly one call.
                if (_tmpCountPreviousMode > 0)
                {
                    max = _tmpCountPreviousMode;
                    _tmpCountPreviousMode = 0;
                    ByteCounter = _byteCounterPreviousMode;
                    ByteCounter4Port = _byteCounter4pPreviousMode;
                    _byteCounterPreviousMode = 0;
                    _byteCounter4pPreviousMode = 0;
                    
                }
                
                locMeasureConfigClass = Channels[_MeasureChannel];
               
               
                // max is the number of record pairs to take. The queue holds two records per pair
                // with spare room, e.g. max 10 gives a capacity of 62.
                diffTraceMeasUnAdultered = (uint)max;
                tmpCnt = diffTraceMeasUnAdultered;
                queueData = new Queue<KrakatoaMeasurementData4PortMobius>(((int)diffTraceMeasUnAdultered + 21) * 2);
                #region Fill Queue for 2 Devices

                // Each pass translates one record from the first buffer (argument 1) and then one
                // from the 4-port buffer (argument 0). The queue therefore alternates first-device
                // and second-device records, and filling stops once it holds at least 2*max
                // records.
                do
                {
                    try
                    {
                        if (true == TranslateRawData(1, DataBuffer, ref ByteCounter, ref TotalBytes, ref tempData))
                        {
                            queueData.Enqueue(tempData);
                            if (true == TranslateRawData(0, DataBuffer4Port, ref ByteCounter4Port, ref TotalBytes4Port, ref tempData))
                            {
                                // A channel with no processed points is expected to start at point
                                // 0; any other start only produces a debug message.
                                if (Channels[(MTEnum.ChannelEnum)tempData.Channel].NumberOfPointsProcessed==0)
                                {
                                    if(0 != tempData.PointNumber)
                                        Debug.WriteLine("Something is Wrong");
                                }
                                // Progress is recorded as the last point number plus one; point 41
                                // gives 42.
                                Channels[(MTEnum.ChannelEnum)tempData.Channel].NumberOfPointsProcessed = tempData.PointNumber + 1;
                                queueData.Enqueue(tempData);
                                
                            }
                            
                        }
                        else
                        {
                            // If a first-device translation fails, everything queued is dropped
                            // and a null packet with a zero count is returned.
                            tracePointsInByteFake = new byte[1][];
                            tracePointsInByteFake[0] = null;
                            byteCount = 0;
                          
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                } while (queueData.Count < (tmpCnt*2));
                #endregion
                // Number of point pairs. This sizes the trace stop index and, less any pairs left
                // unprocessed, the packed point data below.
                uint diffTraceMeas = (uint)queueData.Count / 2;
                

                // BOTH is the starting direction. Source codes that are not recognised keep
                // whatever direction was last chosen.
                measDir = DspConst.MEASUREMENT_DIRECTION.BOTH;
                bool firstData = true;
             
                while (queueData.Count > 0 )
                {
                    // Pairs come out in fill order: the first device's record, then its partner
                    // from the second device.
                    KrakatoaMeasurementData4PortMobius pointData4Port1 = queueData.Dequeue();
                    KrakatoaMeasurementData4PortMobius pointData4Port2 = queueData.Dequeue();
                   ArrangeRawDataStruct_IF1(pointData4Port1, pointData4Port2, ref rawDataStruct);

                   // Only the first pair sets the measuring channel and the trace header; later
                   // pairs don't change them.
                   if (true == firstData)
                    {
                        firstData = false;
                        // The mode is read before _MeasureChannel moves to the record's channel,
                        // so moving to a channel with another mode triggers the handoff.
                        MTEnum.VNAOperationMode previousMode = Channels[_MeasureChannel].VnaOperationMode;
                        _MeasureChannel = (MTEnum.ChannelEnum) pointData4Port1.Channel;
                        locMeasureConfigClass = Channels[_MeasureChannel];
                        if (previousMode != locMeasureConfigClass.VnaOperationMode)
                        {
                            // Handoff: the fetch handler is reselected, the pair count and both
                            // buffer totals are saved, the change is flagged, and the result of
                            // FetchMobiusTraceData is returned. Records already queued in this
                            // call are dropped.
                            AssignDataFetchHandler();
                            _tmpCountPreviousMode = max;
                            _byteCounterPreviousMode = TotalBytes;
                            _byteCounter4pPreviousMode = TotalBytes4Port;
                            _ModeOfOperationChanged = true;
                            FetchMobiusTraceData(deviceIdx, out tracePointsInByteFake, out byteCount);
                            return;
                        }

                        traceHead.TraceStartIndex = pointData4Port2.PointNumber;
                        // The stop index spans all queued pairs and is clamped to the channel's
                        // last point. With start 95, 10 pairs and 100 points, 104 becomes 99.
                        traceHead.TraceStopIndex = (traceHead.TraceStartIndex + diffTraceMeas - 1u);
                       
                        if (traceHead.TraceStopIndex > (locMeasureConfigClass.TotalNumberOfPoints-1u))
                            traceHead.TraceStopIndex = locMeasureConfigClass.TotalNumberOfPoints-1u;
                        traceHead.SweepCount = 0;
                        traceHead.SweepTime = 0;
       
                        /*Set synchronozie display bit only for first packet and unset it 
                         *for subsequent ones
                         */
                        
                        if (traceHead.TraceStartIndex == 0u)
                            traceHead.Synchronize_Display = 1;
                        else
                            traceHead.Synchronize_Display = 0;

                    }
                    int frqIdx;
                    // A power sweep takes the frequency index from the list's first entry for
                    // every point; other sweeps index the list by the second device's point
                    // number.
                    if (Channels[_ActiveChannel].SweepType == SweepType.Power)
                        frqIdx = Channels[_MeasureChannel].freqIndexList[0];
                    else
                        frqIdx = Channels[_MeasureChannel].freqIndexList[(int)pointData4Port2.PointNumber];

                    // IF band 0 selects the nominal correction arrays and any other band the
                    // alternate ones. The locals refer to those arrays; nothing is copied.
                    if (Channels[_ActiveChannel].IFBand[frqIdx] == 0)
                    {
                        locCurIF_r_nom = CurIF_r_nom;
                        locCurIF_i_nom = CurIF_i_nom;
                        curIF_r_nom_4Port = CurIF_r_nom_4Port;
                        curIF_i_nom_4Port = CurIF_i_nom_4Port;
                    }
                    else
                    {
                        locCurIF_r_nom = CurIF_r_alt;
                        locCurIF_i_nom = CurIF_i_alt;
                        curIF_r_nom_4Port = CurIF_r_alt_4Port;
                        curIF_i_nom_4Port = CurIF_i_alt_4Port;
                    }
                    int currentSrc = 0x0;

                    // The low nibble of the source code comes from the first device's record when
                    // deviceIdx is 1 and from the second's when it is 0. Any other index leaves it
                    // 0, which keeps the previous direction.
                    if (deviceIdx == 1)
                    {
                        currentSrc = (pointData4Port1.CurrentSrc & 0x0F);
                    }
                    else if (deviceIdx == 0)
                    {
                        currentSrc = (pointData4Port2.CurrentSrc & 0x0F);
                    }

                    // Codes 1 and 4 select forward and codes 2 and 8 select reverse; 3 and
                    // everything else keep the last direction. For example, 0x23 masks to 3 and
                    // changes nothing.
                    switch (currentSrc)
                    {
                        case 0x01:
                        case 0x04:
                            {
                                measDir = DspConst.MEASUREMENT_DIRECTION.FORWARD;
                            }
                            break;
                        case 0x02:
                        case 0x08:
                        {
                            measDir = DspConst.MEASUREMENT_DIRECTION.REVERSE;
                        }
                            break;

                        case 0x03:
                        default:
                          
                            break;
                    }

                    // A direction outside FORWARD..BOTH ends the call with a null packet and a
                    // zero count.
                    if (measDir < DspConst.MEASUREMENT_DIRECTION.FORWARD || measDir > DspConst.MEASUREMENT_DIRECTION.BOTH)
                    {
                        tracePointsInByteFake = new byte[1][];
                        tracePointsInByteFake[0] = null;
                        byteCount = 0;
                      
                        return;
                    }
                    // Zero complex value used to detect b receivers that decoded to exactly 0+0j.
                    DspConst.CMPLX aval;
                    aval.imag = aval.real = 0;
                    DspConst.TRACE_PER_POINT port1TracePoint = new DspConst.TRACE_PER_POINT();
                    if (measDir == DspConst.MEASUREMENT_DIRECTION.FORWARD || measDir == DspConst.MEASUREMENT_DIRECTION.BOTH)
                    {
                        // Every conversion scales with the first device's point number. The first
                        // device's gains and the selected IF arrays feed a1, b1, b2 and a2; the
                        // second device's gains and the 4-port arrays feed a3, b3, b4 and a4.
                        // Negating the imaginary part after each conversion stores the complex
                        // conjugate.
                        ConvertRawMeasData(pointData4Port1.PointNumber, rawDataStruct[0], pointData4Port1.a1GainNeeded, ref port1TracePoint.a1.real, ref port1TracePoint.a1.imag, locCurIF_r_nom[0], locCurIF_i_nom[0]);
                        // In tuning mode the converted real part is replaced by the first device
                        // record's raw a1_r_0.
                        if (tunningMode)
                            port1TracePoint.a1.real = pointData4Port1.a1_r_0;
                        port1TracePoint.a1.imag = -port1TracePoint.a1.imag;
                        ConvertRawMeasData(pointData4Port1.PointNumber, rawDataStruct[1], pointData4Port1.b1GainNeeded, ref port1TracePoint.b1.real, ref port1TracePoint.b1.imag, locCurIF_r_nom[1], locCurIF_i_nom[1]);
                        port1TracePoint.b1.imag = -port1TracePoint.b1.imag;
                        ConvertRawMeasData(pointData4Port1.PointNumber, rawDataStruct[2], pointData4Port1.b2GainNeeded, ref port1TracePoint.b2.real, ref port1TracePoint.b2.imag, locCurIF_r_nom[2], locCurIF_i_nom[2]);
                        port1TracePoint.b2.imag = -port1TracePoint.b2.imag;
                        ConvertRawMeasData(pointData4Port1.PointNumber, rawDataStruct[3], pointData4Port1.a2GainNeeded, ref port1TracePoint.a2.real, ref port1TracePoint.a2.imag, locCurIF_r_nom[3], locCurIF_i_nom[3]);
                        port1TracePoint.a2.imag = -port1TracePoint.a2.imag;

                        ConvertRawMeasData(pointData4Port1.PointNumber, rawDataStruct[4], pointData4Port2.a1GainNeeded, ref port1TracePoint.a3.real, ref port1TracePoint.a3.imag, curIF_r_nom_4Port[0], curIF_i_nom_4Port[0]);
                        if (tunningMode)
                            port1TracePoint.a3.real = pointData4Port1.a1_r_0;
                        port1TracePoint.a3.imag = -port1TracePoint.a3.imag;
                        ConvertRawMeasData(pointData4Port1.PointNumber, rawDataStruct[5], pointData4Port2.b1GainNeeded, ref port1TracePoint.b3.real, ref port1TracePoint.b3.imag, curIF_r_nom_4Port[1], curIF_i_nom_4Port[1]);
                        port1TracePoint.b3.imag = -port1TracePoint.b3.imag;
                        ConvertRawMeasData(pointData4Port1.PointNumber, rawDataStruct[6], pointData4Port2.b2GainNeeded, ref port1TracePoint.b4.real, ref port1TracePoint.b4.imag, curIF_r_nom_4Port[2], curIF_i_nom_4Port[2]);
                        port1TracePoint.b4.imag = -port1TracePoint.b4.imag;
                        ConvertRawMeasData(pointData4Port1.PointNumber, rawDataStruct[7], pointData4Port2.a2GainNeeded, ref port1TracePoint.a4.real, ref port1TracePoint.a4.imag, curIF_r_nom_4Port[3], curIF_i_nom_4Port[3]);

                        port1TracePoint.a4.imag = -port1TracePoint.a4.imag;

                        // A b receiver that came out exactly 0+0j gets a real part of 1e-20, so no
                        // stored b value is exactly zero.
                        if ((port1TracePoint.b1.Equals(aval)))
                            port1TracePoint.b1.real = (float)1.0E-20;
                        if ((port1TracePoint.b2.Equals(aval)))
                            port1TracePoint.b2.real = (float)1.0E-20;
                        if ((port1TracePoint.b3.Equals(aval)))
                            port1TracePoint.b3.real = (float)1.0E-20;
                        if ((port1TracePoint.b4.Equals(aval)))
                            port1TracePoint.b4.real = (float)1.0E-20;
                        
                        port1TracePoint.dc1 = port1TracePoint.dc2=0;
                        port1TracePoint.measurementDirection = (ushort)measDir;
                        if (deviceIdx == 1)
                        {
                            // The reference channel comes from the same record as the direction.
                            // The header keeps only the value set for the last point written.
                            traceHead.Refchannel = GetRefChannelPortNumber(pointData4Port1.CurrentSrc);
                        }
                        else if (deviceIdx == 0)
                        {
                            traceHead.Refchannel = GetRefChannelPortNumber(pointData4Port2.CurrentSrc);
                        }
                        // Forward points are appended to the first stream, one serialized struct
                        // each.
                        byte[] data = RawSerializeEx(port1TracePoint);
                        pcPtMemSteamStg1.Write(data, 0, sizeof(DspConst.TRACE_PER_POINT));
                    }
                    DspConst.TRACE_PER_POINT port2TracePoint = new DspConst.TRACE_PER_POINT();

                    // Reverse points are converted from the same raw slots, IF arrays and gains as
                    // forward points, and are appended to the second stream.
                    if (measDir == DspConst.MEASUREMENT_DIRECTION.REVERSE || measDir == DspConst.MEASUREMENT_DIRECTION.BOTH)
                    {

                        ConvertRawMeasData(pointData4Port1.PointNumber, rawDataStruct[0], pointData4Port1.a1GainNeeded, ref port2TracePoint.a1.real, ref port2TracePoint.a1.imag, locCurIF_r_nom[0], locCurIF_i_nom[0]);
                        port2TracePoint.a1.imag = -port2TracePoint.a1.imag;
                        ConvertRawMeasData(pointData4Port1.PointNumber, rawDataStruct[1], pointData4Port1.b1GainNeeded, ref port2TracePoint.b1.real, ref port2TracePoint.b1.imag, locCurIF_r_nom[1], locCurIF_i_nom[1]);
                        port2TracePoint.b1.imag = -port2TracePoint.b1.imag;
                        ConvertRawMeasData(pointData4Port1.PointNumber, rawDataStruct[2], pointData4Port1.b2GainNeeded, ref port2TracePoint.b2.real, ref port2TracePoint.b2.imag, locCurIF_r_nom[2], locCurIF_i_nom[2]);
                        port2TracePoint.b2.imag = -port2TracePoint.b2.imag;
                        ConvertRawMeasData(pointData4Port1.PointNumber, rawDataStruct[3], pointData4Port1.a2GainNeeded, ref port2TracePoint.a2.real, ref port2TracePoint.a2.imag, locCurIF_r_nom[3], locCurIF_i_nom[3]);
                        // In the reverse branch, tuning mode replaces a2's real part from the
                        // first device's record and a4's from the second device's record.
                        if (tunningMode)
                            port2TracePoint.a2.real = pointData4Port1.a1_r_0;
                        port2TracePoint.a2.imag = -port2TracePoint.a2.imag;

                        ConvertRawMeasData(pointData4Port1.PointNumber, rawDataStruct[4], pointData4Port2.a1GainNeeded, ref port2TracePoint.a3.real, ref port2TracePoint.a3.imag, curIF_r_nom_4Port[0], curIF_i_nom_4Port[0]);
                        port2TracePoint.a3.imag = -port2TracePoint.a3.imag;
                        ConvertRawMeasData(pointData4Port1.PointNumber, rawDataStruct[5], pointData4Port2.b1GainNeeded, ref port2TracePoint.b3.real, ref port2TracePoint.b3.imag, curIF_r_nom_4Port[1], curIF_i_nom_4Port[1]);
                        port2TracePoint.b3.imag = -port2TracePoint.b3.imag;
                        ConvertRawMeasData(pointData4Port1.PointNumber, rawDataStruct[6], pointData4Port2.b2GainNeeded, ref port2TracePoint.b4.real, ref port2TracePoint.b4.imag, curIF_r_nom_4Port[2], curIF_i_nom_4Port[2]);
                        port2TracePoint.b4.imag = -port2TracePoint.b4.imag;
                        ConvertRawMeasData(pointData4Port1.PointNumber, rawDataStruct[7], pointData4Port2.a2GainNeeded, ref port2TracePoint.a4.real, ref port2TracePoint.a4.imag, curIF_r_nom_4Port[3], curIF_i_nom_4Port[3]);
                        if (tunningMode)
                            port2TracePoint.a4.real = pointData4Port2.a1_r_0;
                        port2TracePoint.a4.imag = -port2TracePoint.a4.imag;

                        if ((port2TracePoint.b1.Equals(aval)))
                            port2TracePoint.b1.real = (float)1.0E-20;
                        if ((port2TracePoint.b2.Equals(aval)))
                            port2TracePoint.b2.real = (float)1.0E-20;
                        if ((port2TracePoint.b3.Equals(aval)))
                            port2TracePoint.b3.real = (float)1.0E-20;
                        if ((port2TracePoint.b4.Equals(aval)))
                            port2TracePoint.b4.real = (float)1.0E-20;
                        port2TracePoint.dc1 = port2TracePoint.dc2 = 0;
                        port2TracePoint.measurementDirection = (ushort)measDir;
                        if (deviceIdx == 1)
                        {
                            traceHead.Refchannel = GetRefChannelPortNumber(pointData4Port1.CurrentSrc);
                        }
                        else if (deviceIdx == 0)
                        {
                            traceHead.Refchannel = GetRefChannelPortNumber(pointData4Port2.CurrentSrc);
                        }
        
                        byte[] data = RawSerializeEx(port2TracePoint);
                        pcPtMemSteamStg2.Write(data, 0, sizeof(DspConst.TRACE_PER_POINT));
                    }
                    // The loop ends at the channel's last point; pairs still queued are left out
                    // of the payload size computed below.
                    if (pointData4Port2.PointNumber == locMeasureConfigClass.TotalNumberOfPoints - 1u)
                        break;
                }

                uint pcMsgHeadSiz = 0;
                uint pcPtMemStreamStg2Len = 0;
              
                // Sized from the pairs actually processed, so an early stop at the last point
                // reserves room only for the points written.
                pcPtMemStreamStg2Len = (uint)(sizeof(DspConst.TRACE_PER_POINT) * (diffTraceMeas - (uint)queueData.Count / 2));

                // 48 bytes are reserved in front of each packet for the PC message header.
                pcMsgHeadSiz = 48;
                dataPktSize = (uint)sizeof(DspConst.TRACE_HEAD);

                pcMsgHdr.m_channel_Num = (uint)_MeasureChannel;
                pcMsgHdr.m_Id = 0;
                pcMsgHdr.m_Type = 4; //PCMSG_TRACE 4 add new
                pcMsgHdr.m_Start_Segment = 0;
                pcMsgHdr.m_Status = 3; //PCM_STATUS_COMPLETED
                pcMsgHdr.m_SubStatus = 4; //PCM_SUB_STATUS_AVG_NUM done
                pcMsgHdr.m_Value = 1; //PCM_SUB_STATUS_AVG_NUM 1=default
                pcMsgHdr.m_Value_Type = 0; //PCD_UINT = 0, defined in DspTypeDef.h
                pcMsgHdr.m_Remain_Segment_Words = 0;

                /*Calculate the totalsize of the msg to be pushed to SW. */
                dataPktSize = dataPktSize + pcPtMemStreamStg2Len;

                // The segment count is in 32-bit words of trace header plus point data, so a
                // 400-byte packet gives 100 and any remainder is dropped.
                pcMsgHdr.m_Segment_Words = dataPktSize / 4;

                
                int TracePntIterMax = 0;

                //Malloc tracePointsInByteFake
                tracePointsInByteFake = new byte[1][];

                //Malloc byte arrs
                if (measDir == DspConst.MEASUREMENT_DIRECTION.FORWARD ||
                       measDir == DspConst.MEASUREMENT_DIRECTION.BOTH)
                {
                    // Buffer = 48-byte message header + trace header + point data;
                    // ConstructTraceData copies the chosen stream using the point byte count.
                    tracePointsInByteFake[TracePntIterMax] = new byte[pcMsgHeadSiz + dataPktSize];
                    ConstructTraceData(traceHead, pcMsgHdr, pcPtMemSteamStg1, tracePointsInByteFake[TracePntIterMax],
                        pcPtMemStreamStg2Len);
                }
                if (measDir == DspConst.MEASUREMENT_DIRECTION.REVERSE ||
                    measDir == DspConst.MEASUREMENT_DIRECTION.BOTH)
                {
                    tracePointsInByteFake[TracePntIterMax] = new byte[pcMsgHeadSiz + dataPktSize];
                    
                    ConstructTraceData(traceHead, pcMsgHdr, pcPtMemSteamStg2, tracePointsInByteFake[TracePntIterMax],
                        pcPtMemStreamStg2Len);
                   
                }
                    
            }
            else
            {

                // When there is nothing to read, a null packet is returned; dataPktSize is still
                // 0, so byteCount ends as 0.
                tracePointsInByteFake = new byte[1][];
                tracePointsInByteFake[0] = null;
               


            }
            // byteCount excludes the 48-byte message header.
            byteCount = dataPktSize;          
        }

        /// <summary>
        /// Appends a readable dump of one trace point to a fixed text file, opening and closing the
        /// file on each call. Each line already ends in "\n", so WriteLine leaves an empty line
        /// after every value.
        /// </summary>
        private void WriteToFile(DspConst.TRACE_PER_POINT tracePoint, uint point, string direction)
        {
            using (StreamWriter sw = new StreamWriter(@"C:\temp\rawdata.txt", true))
            {
                sw.WriteLine("Measurement Direction   : {0} \n", direction);
                sw.WriteLine("Point                   : {0} \n", point);
                sw.WriteLine("A1 Real                 : {0} \n", tracePoint.a1.real);
                sw.WriteLine("A1 Imag                 : {0} \n", tracePoint.a1.imag);
                sw.WriteLine("A2 Real                 : {0} \n", tracePoint.a2.real);
                sw.WriteLine("A2 Imag                 : {0} \n", tracePoint.a2.imag);

                sw.WriteLine("A3 Real                 : {0} \n", tracePoint.a3.real);
                sw.WriteLine("A3 Imag                 : {0} \n", tracePoint.a3.imag);
                sw.WriteLine("A4 Real                 : {0} \n", tracePoint.a4.real);
                sw.WriteLine("A4 Imag                 : {0} \n", tracePoint.a4.imag);
                
                sw.WriteLine("B1 Real                 : {0} \n", tracePoint.b1.real);
                sw.WriteLine("B1 Imag                 : {0} \n", tracePoint.b1.imag);
                sw.WriteLine("B2 Real                 : {0} \n", tracePoint.b2.real);
                sw.WriteLine("B2 Imag                 : {0} \n", tracePoint.b2.imag);
                sw.WriteLine("B3 Real                 : {0} \n", tracePoint.b3.real);
                sw.WriteLine("B3 Imag                 : {0} \n", tracePoint.b3.imag);
                sw.WriteLine("B4 Real                 : {0} \n", tracePoint.b4.real);
                sw.WriteLine("B4 Imag                 : {0} \n\n", tracePoint.b4.imag);
                
                sw.WriteLine("\n\n");
            }
        }
        /// <summary>
        /// Reads two single-byte registers from device one and combines them low byte first into a
        /// signed 16-bit count in hundredths of a degree. Low 0x34 and high 0x09 give 2356, which
        /// is 23.56. If either read fails the result is 0.
        /// </summary>
        public override float GetTemperatureSensor()
        {
            float time;
            byte[] datatoget = new byte[1];
            short temp;
            if (USBTemperaturRead(Device.DEVICE_ONE, Mobius_USB_Interface.RegRamType.TEMPERATURE_SENSOR_0, ref datatoget,1))
            {
                temp = datatoget[0];
                if (USBTemperaturRead(Device.DEVICE_ONE, Mobius_USB_Interface.RegRamType.TEMPERATURE_SENSOR_1, ref datatoget,1))
                    temp = (short)(temp + (datatoget[0] << 8));
                else
                    temp = 0;
            }
            else
                temp = 0;

             // The result is cached and the status set to DATA_READY even when a read failed and 0
             // is returned.
             lastReadTemperature = time = (float)(temp / 100.0);
            TemperatureReadStatus = MTEnum.NIOSQueryStatus.DATA_READY;
            return (time);
        }

        /// <summary>
        /// Accepts any reference type and reports success without touching the device.
        /// </summary>
        public override bool WriteRefTuning(byte Ref_Type)
        {
            bool result = true;
            return (result);
        }
    }
}
