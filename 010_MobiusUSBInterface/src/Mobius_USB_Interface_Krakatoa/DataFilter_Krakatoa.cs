/*
 * Turns raw Krakatoa measurement records into trace buffers and performs several device control
 * calls. GetRawTraceDataBytesFromYodaBridge gets a record count, queues translated records, maps
 * each record's four receivers into PackRawData slots, converts each signed two-word value to a
 * complex float with ConvertRawMeasData, and appends the points to a forward and a reverse stream
 * that ConstructTraceData wraps with headers. A mode change is carried to the next call through
 * _ModeOfOperationChanged and two stash fields. The other members set hold or sweep state, read
 * temperature and serial number from byte registers, write serial number and time stamp, handle IF
 * gain corrections and dispatch firmware updates.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

using DriverConstants;
using DriverWrapper_Krakatoa;

using RalleRa;
using static RalleRa.DspConst;
using CenterSpace.NMath.Core;
using BrireZo;

using Mobius_USB_Interface;
using TIME_STAMP_STRUCT = Mobius_USB_Interface.TIME_STAMP_STRUCT;

namespace Mobius_USB_Interface_Krakatoa
{
    /// <summary>
    /// Class that contains all functions required to handle the echo mobius stuff
    /// </summary>
    public partial class DataFilter : IDataFilter, IMobius, IAdditionalMobiusInterfaces
    {
        /* methods ----------------------------------------------------------- */

        #region Mobius

        #region public members

        protected virtual void ArrangeRawDataStruct(KrakatoaMeasurementData MeasurementToTranslate, ref PackRawData[] RawData)
        {
            // index 0 is A1
            int i = 0;
            // Fills the four slots in the fixed order A1, B1, B2, A2 from the high (_1) and low
            // (_0) words of each receiver's real and imaginary parts. The trace code reads slot 0
            // as a1, 1 as b1, 2 as b2 and 3 as a2, and pairs each slot with the IF entry of the
            // same index, so this order must stay in step with those calls. RawData must have at
            // least four elements.
            RawData[i].real_1 = MeasurementToTranslate.a1_r_1;
            RawData[i].real_0 = MeasurementToTranslate.a1_r_0;
            RawData[i].imag_1 = MeasurementToTranslate.a1_i_1;
            RawData[i].imag_0 = MeasurementToTranslate.a1_i_0;

            // index 1 is B1
            i = 1;
            RawData[i].real_1 = MeasurementToTranslate.b1_r_1;
            RawData[i].real_0 = MeasurementToTranslate.b1_r_0;
            RawData[i].imag_1 = MeasurementToTranslate.b1_i_1;
            RawData[i].imag_0 = MeasurementToTranslate.b1_i_0;

            // index 2 is B2
            i = 2;
            RawData[i].real_1 = MeasurementToTranslate.b2_r_1;
            RawData[i].real_0 = MeasurementToTranslate.b2_r_0;
            RawData[i].imag_1 = MeasurementToTranslate.b2_i_1;
            RawData[i].imag_0 = MeasurementToTranslate.b2_i_0;
            
            // index 3 is A2
            i = 3;
            RawData[i].real_1 = MeasurementToTranslate.a2_r_1;
            RawData[i].real_0 = MeasurementToTranslate.a2_r_0;
            RawData[i].imag_1 = MeasurementToTranslate.a2_i_1;
            RawData[i].imag_0 = MeasurementToTranslate.a2_i_0;
        }

        /// <summary>
        /// Fills the same four slots in the same receiver order from the second set of fields
        /// (suffix _2), with the low words raised by one as marked.
        /// </summary>
        protected virtual void ArrangeRawDataStruct_2(KrakatoaMeasurementData MeasurementToTranslate, ref PackRawData[] RawData)
        {
            // arrange second struct
            // index 0 is A1
            int i = 0;
            RawData[i].real_1 = MeasurementToTranslate.a1_r_0_2;
            RawData[i].real_0 = (MeasurementToTranslate.a1_r_0_2 + 1); //manual +1
            RawData[i].imag_1 = MeasurementToTranslate.a1_i_1_2;
            RawData[i].imag_0 =(MeasurementToTranslate.a1_i_0_2 + 1); //manual +1

            // index 1 is B1
            i = 1;
            RawData[i].real_1 = MeasurementToTranslate.b1_r_1_2;
            RawData[i].real_0 = (MeasurementToTranslate.b1_r_0_2 + 1);  //manual +1
            RawData[i].imag_1 = MeasurementToTranslate.b1_i_1_2;
            RawData[i].imag_0 = (MeasurementToTranslate.b1_i_0_2 + 1); //manual +1

            // index 2 is B2
            i = 2;
            RawData[i].real_1 = MeasurementToTranslate.b2_r_1_2;
            RawData[i].real_0 = (MeasurementToTranslate.b2_r_0_2 + 1); //manual +1
            RawData[i].imag_1 = MeasurementToTranslate.b2_i_1_2;
            RawData[i].imag_0 = (MeasurementToTranslate.b2_i_0_2 + 1); //manual +1

            // index 3 is A2
            i = 3;
            RawData[i].real_1 = MeasurementToTranslate.a2_r_1_2;
            RawData[i].real_0 = (MeasurementToTranslate.a2_r_0_2 + 1);  //manual +1
            RawData[i].imag_1 = MeasurementToTranslate.a2_i_1_2;
            RawData[i].imag_0 = (MeasurementToTranslate.a2_i_0_2 + 1);  //manual +1
        }

        /// <summary>
        /// Turns a signed two-word fixed-point value into a float. The high word is multiplied by
        /// NumPeriodScaleHigh and the low word divided by NumPeriodScaleLow, both taken for point
        /// PntNum of the current _MeasureChannel, so PntNum must lie within those arrays. RawData
        /// is passed by value, so the negation below does not change the caller's copy.
        /// </summary>
        protected virtual void ConvertRawMeasData(uint PntNum, PackRawData RawData, byte IFGain, ref float realOut, ref float imagOut, float if_r, float if_i)
        {
            double scaleLow = Channels[_MeasureChannel].NumPeriodScaleLow[PntNum];
            double scaleHigh = Channels[_MeasureChannel].NumPeriodScaleHigh[PntNum];
            // get real data
            double value_low;
            double value_high;
            float sign;
            // Looks at the sign bit of the high word (bit 31 of its upper 32 bits). When it is
            // set, the pair is treated as a negative two's-complement number and turned into its
            // magnitude before scaling.
            int signCheck = (int)(RawData.real_1 >> 32);
            sign = 1.0f;
            if ((signCheck & 0x80000000) == 0x80000000)
            {
                // Negates across both words: invert each, then add one to the low word, carrying
                // into the high word when the inverted low word is all ones. Example: high and low
                // both all ones (minus one) invert to 0 and 0; the original low word was not 0, so
                // low becomes 1 and the result is -(0 * scaleHigh + 1 / scaleLow).
                RawData.real_1 = ~(RawData.real_1);
                RawData.real_0 = ~(RawData.real_0);
                // Applying ~ to the inverted low word gives back the original low word, so this
                // branch is taken when that word was 0 and adding one would overflow it.
                if (~(RawData.real_0) == 0x00L)
                {
                    RawData.real_1 = RawData.real_1 + 1;
                    RawData.real_0 = 0x00L;
                }
                else
                {
                    RawData.real_0 = (RawData.real_0 + 1);
                }
                sign = -1.0f;
            }

            // The low word is read as unsigned before the division so that its top bit is not
            // taken as a sign.
            ulong realLow = (ulong) (RawData.real_0);
            value_low = realLow / scaleLow;

            value_high = RawData.real_1 * scaleHigh;

            // The sign is applied to the sum of both scaled parts, and the result is then narrowed
            // to float.
            realOut = (float)(sign * (value_high + value_low));


            // get imag data
            signCheck = (int)(RawData.imag_1 >> 32);
            sign = 1.0f;
            if ((signCheck & 0x80000000) == 0x80000000)
            {
                RawData.imag_1 = ~(RawData.imag_1);
                RawData.imag_0 = ~(RawData.imag_0);
                if (~(RawData.imag_0) == 0x00L)
                {
                    RawData.imag_1 = RawData.imag_1 + 1;
                    RawData.imag_0 = 0x00L;
                }
                else
                {
                    RawData.imag_0 = (RawData.imag_0 + 1);
                }
                sign = -1.0f;
            }

            ulong imagLow = (ulong) (RawData.imag_0);
            value_low = imagLow / scaleLow;
            
            value_high = RawData.imag_1 * scaleHigh;
            imagOut = (float)(sign * (value_high + value_low));
            //apply If gain
            if (IFGain == 1)// Alt IF Switched-In, apply IF gain
            {
                // With IFGain equal to 1, the complex result is divided by the complex IF
                // correction (if_r, if_i); for any other IFGain value it is returned unscaled.
                // Example: (2, 2) divided by (1, 1) gives (2, 0).
                FloatComplex cmplx = new FloatComplex(realOut, imagOut);
                FloatComplex cmplx2 = new FloatComplex(if_r, if_i);
                FloatComplex cmplx3 = cmplx / cmplx2;
                realOut = cmplx3.Real;
                imagOut = cmplx3.Imag;
            }
        }

        /// <summary>
        /// Builds the trace buffers for one read. tracePointsInByteFake gets one entry per measured
        /// direction (two for BOTH), each sized for headByteCount bytes, a TRACE_HEAD and the point
        /// data. When there is nothing to read, it holds a single null entry and byteCount stays 0.
        /// </summary>
        protected virtual unsafe void GetRawTraceDataBytesFromYodaBridge(out Byte[][] tracePointsInByteFake, out uint byteCount)
        {

            int readRawDataCount = 0;
            byteCount = 0;
            TRACE_HEAD traceHead = new TRACE_HEAD();
            PCMSG_HEADER pcMsgHead = new PCMSG_HEADER();
            UInt32 rawTraceByteCount = 0;
            UInt32 traceByteCount = 0;
            // Forward points are appended to rawDataPortA1 and reverse points to
            // rawDataTraceStreamPortA2.
            MemoryStream rawDataPortA1 = new MemoryStream(); // A1 or B1
            MemoryStream rawDataTraceStreamPortA2 = new MemoryStream();
            Queue<KrakatoaMeasurementData4PortMobius> srcMeasRawDataFifo = null;

            // After a mode switch, the previous call has already stashed the record count, so
            // GetRawData is skipped once and the flag is cleared.
            if (!_ModeOfOperationChanged)
                GetRawData(ref readRawDataCount);
            else
                _ModeOfOperationChanged = false;

            if (readRawDataCount > 0 || this._tmpCountPreviousMode > 0)
            {
                // A stashed count from a mode switch takes precedence over a fresh read, and
                // ByteCounter is restored to the TotalBytes value saved at that switch. Both
                // stashes are reset to 0 so that each is used only once.
                if (this._tmpCountPreviousMode > 0)
                {
                    readRawDataCount = this._tmpCountPreviousMode;
                    this._tmpCountPreviousMode = 0;
                    this.ByteCounter = this._byteCounterPreviousMode;
                    this._byteCounterPreviousMode = 0;
                }

                MeasureConfigClass channel = Channels[_MeasureChannel];
                rawTraceByteCount = (uint)readRawDataCount;
                traceByteCount = rawTraceByteCount;
                // The queue capacity is the record count plus 21 spare slots.
                srcMeasRawDataFifo = new Queue<KrakatoaMeasurementData4PortMobius>((int)rawTraceByteCount + 21);
                // Keeps translating records until the queue holds readRawDataCount of them. Failed
                // translations add nothing, so the loop ends only once enough records have
                // succeeded.
                do
                {
                    KrakatoaMeasurementData4PortMobius structure;
                    try
                    {
                        structure = new KrakatoaMeasurementData4PortMobius();
                        if (this.TranslateRawData(ref structure))
                        {
                            var channelTmp = (AC_MiddleTierPublic.MTEnum.ChannelEnum) structure.Channel;
                            // When a channel that has processed no points yet receives a record
                            // whose point number is not 0, the sweep is stopped and the outputs
                            // are cleared; the record is still queued and the loop goes on.
                            if (this.Channels[channelTmp].NumberOfPointsProcessed == 0 && structure.PointNumber != 0)
                            {
                                tracePointsInByteFake = new byte[1][];
                                tracePointsInByteFake[0] = null;
                                StopSweep();
                                System.Threading.Thread.Sleep(1);
                                byteCount = 0;
                            }
                            // NumberOfPointsProcessed tracks one past the last point number seen
                            // on that channel; for example, point 41 sets it to 42.
                            this.Channels[channelTmp].NumberOfPointsProcessed = structure.PointNumber + 1;
                            srcMeasRawDataFifo.Enqueue(structure);
                        }
                        else
                        {
                            
                            tracePointsInByteFake = new byte[1][];
                            tracePointsInByteFake[0] = null;
                            byteCount = 0;
                        }
                        
                    }
                    catch (Exception exception1)
                    {
                        throw exception1;
                    }
                }
                while (srcMeasRawDataFifo.Count < traceByteCount);

                // The number of records in this batch; it sizes the trace data and sets the stop
                // index.
                int measCountByFreqCounter = srcMeasRawDataFifo.Count;
                MEASUREMENT_DIRECTION measDirect = MEASUREMENT_DIRECTION.BOTH;
                bool traceIndexPending = true;
                PackRawData[] rawDataA = new PackRawData[4];
                PackRawData[] rawDataB = new PackRawData[4];
                // These are replaced by the nominal or alternate IF arrays for each record;
                // indexes 0 to 3 follow the A1, B1, B2, A2 slot order.
                var if_r = new float[4];
                var if_i = new float[4];
                int instanceDataCount;
                // An out-of-range placeholder mode, replaced by the real mode when the first
                // record is handled.
                AC_MiddleTierPublic.MTEnum.VNAOperationMode prevOperationMode = (AC_MiddleTierPublic.MTEnum.VNAOperationMode) 9999;
                while (srcMeasRawDataFifo.Count > 0)
                {
                    var rawDataFromQueue = srcMeasRawDataFifo.Dequeue();
                    ArrangeRawDataStruct(rawDataFromQueue, ref rawDataA);
                    ArrangeRawDataStruct_2(rawDataFromQueue, ref rawDataB);
                    // Only the first record sets up the trace head and switches _MeasureChannel to
                    // the record's channel. The previous mode is read before the switch so that
                    // the old and new channels' modes can be compared.
                    if (traceIndexPending)
                    {
                        traceIndexPending = false;
                        prevOperationMode = Channels[_MeasureChannel].VnaOperationMode;
                        _MeasureChannel = (AC_MiddleTierPublic.MTEnum.ChannelEnum) rawDataFromQueue.Channel;
                        channel = Channels[_MeasureChannel];
                        // evaluate switching of operational mode
                        if (prevOperationMode != channel.VnaOperationMode)
                        {
                            // When the mode differs, the fetch handler is reassigned, the record
                            // count and TotalBytes are stashed, and the flag is set so the next
                            // pass skips GetRawData. The outputs then come from
                            // FetchMobiusTraceData, and the records queued here are not used.
                            AssignDataFetchHandler();

                            this._tmpCountPreviousMode = readRawDataCount;
                            this._byteCounterPreviousMode = this.TotalBytes;
                            _ModeOfOperationChanged = true;
                            FetchMobiusTraceData(out tracePointsInByteFake, out byteCount);
                            return; //code should never go beyond the line
                        }
                        // The trace covers the first record's point onward, one point per record,
                        // clamped to the channel's last point. Example: a start of 395 with 10
                        // records on a 400-point channel gives 404, which is clamped to 399.
                        traceHead.TraceStartIndex = rawDataFromQueue.PointNumber;
                        traceHead.TraceStopIndex = (uint)(traceHead.TraceStartIndex + measCountByFreqCounter - 1);

                        if (traceHead.TraceStopIndex> (channel.TotalNumberOfPoints - 1))
                        {
                            traceHead.TraceStopIndex = (channel.TotalNumberOfPoints - 1);
                        }

                        traceHead.Refchannel = PORT_NUM_TYPE.PORT_1;
                        traceHead.SweepCount = 0;
                        traceHead.SweepTime = 0.0f;
                        // Synchronize_Display is 1 only for a trace that starts at point 0.
                        if (traceHead.TraceStartIndex == 0)
                        {
                            traceHead.Synchronize_Display = 0x1;
                        }
                        else
                        {
                            traceHead.Synchronize_Display = 0x0;
                        }
                    }
                    // Power sweeps use the first entry of freqIndexList for every point, while
                    // other sweeps use the entry at the record's point number. The IFBand value at
                    // that index picks the nominal IF correction arrays when it is 0 and the
                    // alternate ones otherwise.
                    instanceDataCount = Channels[_MeasureChannel].SweepType == Mobius_USB_Interface.SweepType.Power ? channel.freqIndexList[0] : channel.freqIndexList[(int) rawDataFromQueue.PointNumber];
                    if (Channels[_MeasureChannel].IFBand[instanceDataCount]==0)
                    {
                        if_r = CurIF_r_nom;
                        if_i = CurIF_i_nom;
                    }
                    else
                    {
                        if_r = CurIF_r_alt;
                        if_i = CurIF_i_alt;
                    }
                    
                    TRACE_PER_POINT freq_Index_TracePerPoint = new TRACE_PER_POINT();
                    // Only the low two bits of Direction carry the measurement direction.
                    measDirect =(MEASUREMENT_DIRECTION) ((int) rawDataFromQueue.Direction & 0x3); //FORWORD_AND_REVERSE =carry 3
                    // An out-of-range direction clears the outputs, but the loop still continues.
                    if (measDirect < MEASUREMENT_DIRECTION.FORWARD || measDirect > MEASUREMENT_DIRECTION.BOTH)
                    {
                        tracePointsInByteFake = new byte[1][];
                        tracePointsInByteFake[0] = null;
                        byteCount = 0;
                    }

                    // An all-zero value used to detect b1 or b2 results that are exactly zero.
                    CMPLX cmplxCompare;
                    cmplxCompare.imag = cmplxCompare.real = 0f;
                    // For a forward record, each receiver is converted with its own gain flag and
                    // IF entry, and its imaginary part is then negated, giving the complex
                    // conjugate.
                    if (measDirect == MEASUREMENT_DIRECTION.FORWARD || measDirect == MEASUREMENT_DIRECTION.BOTH)
                    {
                        ConvertRawMeasData(rawDataFromQueue.PointNumber, rawDataA[0], rawDataFromQueue.a1GainNeeded, ref freq_Index_TracePerPoint.a1.real, ref freq_Index_TracePerPoint.a1.imag, if_r[0], if_i[0]);
                        // In tuning mode, a1.real is replaced by the raw low word a1_r_0 instead
                        // of the scaled value.
                        if (tunningMode)// is a1_r same as a1_i?
                            freq_Index_TracePerPoint.a1.real = rawDataFromQueue.a1_r_0;
                        freq_Index_TracePerPoint.a1.imag = -freq_Index_TracePerPoint.a1.imag;
                        ConvertRawMeasData(rawDataFromQueue.PointNumber, rawDataA[1], rawDataFromQueue.b1GainNeeded, ref freq_Index_TracePerPoint.b1.real, ref freq_Index_TracePerPoint.b1.imag, if_r[1], if_i[1]);
                        freq_Index_TracePerPoint.b1.imag = -freq_Index_TracePerPoint.b1.imag;
                        ConvertRawMeasData(rawDataFromQueue.PointNumber, rawDataA[2], rawDataFromQueue.b2GainNeeded, ref freq_Index_TracePerPoint.b2.real, ref freq_Index_TracePerPoint.b2.imag, if_r[2], if_i[2]);
                        freq_Index_TracePerPoint.b2.imag = -freq_Index_TracePerPoint.b2.imag;
                        ConvertRawMeasData(rawDataFromQueue.PointNumber, rawDataA[3], rawDataFromQueue.a2GainNeeded, ref freq_Index_TracePerPoint.a2.real, ref freq_Index_TracePerPoint.a2.imag, if_r[3], if_i[3]);
                        freq_Index_TracePerPoint.a2.imag = -freq_Index_TracePerPoint.a2.imag;

                        // An exactly zero b1 or b2 gets a real part of 1e-22, so the stored value
                        // is never exactly zero.
                        if (freq_Index_TracePerPoint.b1.Equals(cmplxCompare))
                            freq_Index_TracePerPoint.b1.real = 0.0000000000000000000001f;

                        if (freq_Index_TracePerPoint.b2.Equals(cmplxCompare))
                            freq_Index_TracePerPoint.b2.real = 0.0000000000000000000001f;

                        // dc1 and dc2 are cleared and the raw direction is kept. The point is then
                        // serialized and appended to the forward stream as sizeof(TRACE_PER_POINT)
                        // bytes.
                        freq_Index_TracePerPoint.dc1 = freq_Index_TracePerPoint.dc2 = 0;
                        freq_Index_TracePerPoint.measurementDirection = rawDataFromQueue.Direction;
                        byte[] buf = RawSerializeEx(freq_Index_TracePerPoint);
                        rawDataPortA1.Write(buf, 0, sizeof(TRACE_PER_POINT));
                    }


                    TRACE_PER_POINT stimRec_Per_Point = new TRACE_PER_POINT();
                    // For a reverse record, the same conversion and conjugation go to the second
                    // stream; in tuning mode it is a2.real that takes the raw a1_r_0 word.
                    if (measDirect == MEASUREMENT_DIRECTION.REVERSE || measDirect == MEASUREMENT_DIRECTION.BOTH)
                    {
                        ConvertRawMeasData(rawDataFromQueue.PointNumber, rawDataA[0], rawDataFromQueue.a1GainNeeded, ref stimRec_Per_Point.a1.real, ref stimRec_Per_Point.a1.imag, if_r[0], if_i[0]);
                        stimRec_Per_Point.a1.imag = -stimRec_Per_Point.a1.imag;
                        ConvertRawMeasData(rawDataFromQueue.PointNumber, rawDataA[1], rawDataFromQueue.b1GainNeeded, ref stimRec_Per_Point.b1.real, ref stimRec_Per_Point.b1.imag, if_r[1], if_i[1]);
                        stimRec_Per_Point.b1.imag = -stimRec_Per_Point.b1.imag;
                        ConvertRawMeasData(rawDataFromQueue.PointNumber, rawDataA[2], rawDataFromQueue.b2GainNeeded, ref stimRec_Per_Point.b2.real, ref stimRec_Per_Point.b2.imag, if_r[2], if_i[2]);
                        stimRec_Per_Point.b2.imag = -stimRec_Per_Point.b2.imag;
                        ConvertRawMeasData(rawDataFromQueue.PointNumber, rawDataA[3], rawDataFromQueue.a2GainNeeded, ref stimRec_Per_Point.a2.real, ref stimRec_Per_Point.a2.imag, if_r[3], if_i[3]);
                        if (tunningMode)// is a1_r same as a1_i?
                            stimRec_Per_Point.a2.real = rawDataFromQueue.a1_r_0;
                        stimRec_Per_Point.a2.imag = -stimRec_Per_Point.a2.imag;

                        if (stimRec_Per_Point.b1.Equals(cmplxCompare))
                            stimRec_Per_Point.b1.real = 0.0000000000000000000001f;
                        if (stimRec_Per_Point.b2.Equals(cmplxCompare))
                            stimRec_Per_Point.b2.real = 0.0000000000000000000001f;

                        stimRec_Per_Point.dc1 = stimRec_Per_Point.dc2 = 0;
                        stimRec_Per_Point.measurementDirection = rawDataFromQueue.Direction;
                        byte[] buf = RawSerializeEx(stimRec_Per_Point);
                        rawDataTraceStreamPortA2.Write(buf, 0, sizeof(TRACE_PER_POINT));
                    }
                    // Reaching the channel's last point ends the batch: records still queued are
                    // dropped, and the count is cut to the points written. Example: with 10
                    // records and the last point in the sixth, 4 remain queued, so the count
                    // becomes 6.
                    if (rawDataFromQueue.PointNumber == channel.TotalNumberOfPoints - 1)
                    {
                        measCountByFreqCounter -= srcMeasRawDataFifo.Count;
                        break;
                    }
                }
                // headByteCount (8 * 6 = 48 bytes) is added to each output buffer ahead of the
                // trace head and point data.
                UInt32 headByteCount = 8 * 6;
                UInt32 traceHeadByteCount = (uint)sizeof(TRACE_HEAD);
                // Data size uses the number of points actually written. If the loop broke early
                // at the last point, the count was reduced by the points left in the queue.
                UInt32 traceDataByteCount = (uint)(sizeof(TRACE_PER_POINT) * measCountByFreqCounter);

                pcMsgHead.m_channel_Num = (uint)_MeasureChannel;
                pcMsgHead.m_Id = 0x0;
                pcMsgHead.m_Type = 4; // DSP_DATA_TYPE.TRACE_DATA
                pcMsgHead.m_Start_Segment = 0;
                pcMsgHead.m_Status = (ushort)3;
                pcMsgHead.m_SubStatus = (ushort)4;
                pcMsgHead.m_Value = 1.0f;
                pcMsgHead.m_Value_Type = DSP_DATA_TYPE.DSP_TRACE_DATA;
                pcMsgHead.m_Remain_Segment_Words = 0;
                // byteCount counts the trace head and point data only, not headByteCount. The
                // segment size in 4-byte words follows from it; for example, 1000 bytes give 250
                // words.
                byteCount = traceHeadByteCount + traceDataByteCount;
                pcMsgHead.m_Segment_Words = byteCount / 4;

                // measDirect holds the direction of the last record handled, and it alone decides
                // whether one or two buffers are built.
                int traceCount = 1;
                if (measDirect == MEASUREMENT_DIRECTION.BOTH)
                    traceCount = 2;
                tracePointsInByteFake = new Byte[traceCount][];

                traceCount = 0;
                // The forward buffer is built from the forward stream with Refchannel PORT_1,
                // which was set when the trace head was filled.
                if (measDirect == MEASUREMENT_DIRECTION.FORWARD || measDirect == MEASUREMENT_DIRECTION.BOTH)
                {
                    tracePointsInByteFake[traceCount] = new Byte[headByteCount + traceHeadByteCount + traceDataByteCount];
                    ConstructTraceData(traceHead, pcMsgHead, rawDataPortA1, tracePointsInByteFake[traceCount], traceDataByteCount);
                    traceCount++;
                }
                if (measDirect == MEASUREMENT_DIRECTION.REVERSE || measDirect == MEASUREMENT_DIRECTION.BOTH)
                {
                    // The reverse buffer reuses the same trace head and message header with only
                    // Refchannel changed to PORT_2. When both buffers exist, it is placed after
                    // the forward one.
                    traceHead.Refchannel = PORT_NUM_TYPE.PORT_2;
                    tracePointsInByteFake[traceCount] = new Byte[headByteCount + traceHeadByteCount + traceDataByteCount];
                    ConstructTraceData(traceHead, pcMsgHead, rawDataTraceStreamPortA2, tracePointsInByteFake[traceCount], traceDataByteCount);
                }
            }
            else
            {
                // When nothing was read and nothing was stashed, a single null entry is returned.
                tracePointsInByteFake = new Byte[1][];
                tracePointsInByteFake[0] = null;
            }

        }
        /// <summary>
        /// Maps a one-hot source mask to a port: 1, 2, 4 and 8 give ports 1 to 4. Any other value,
        /// 3 included, returns 1000 cast to PORT_NUM_TYPE.
        /// </summary>
        protected PORT_NUM_TYPE GetRefChannelPortNumber(int currentSrc)
        {
            PORT_NUM_TYPE PortNum = (PORT_NUM_TYPE)1000;
            switch (currentSrc)
            {
                case 1:
                    PortNum = PORT_NUM_TYPE.PORT_1;
                    break;

                case 2:
                    PortNum = PORT_NUM_TYPE.PORT_2;
                    break;
                case 4:
                    PortNum = PORT_NUM_TYPE.PORT_3;
                    break;

                case 8:
                    PortNum = PORT_NUM_TYPE.PORT_4;
                    break;
                case 3:
                default:
                    break;

            }

            return PortNum;
        }
        /* control ------------------------- */
        public HoldState HoldSweepState
        {
            get { return sweepHoldState; }
            // Every path ends by storing value, so the assignments inside the branches matter only
            // for the side actions they guard. Hold switches the RF power off when isRFPowerOff is
            // set. Sweep restarts the sweep with StopSweep, a 1 ms pause and
            // StartSweepIfNeeded(false); it always does so from Sweep or SingleSweepAndHold, but
            // from the state whose value is 0 only while IsSweeping is true. SingleSweepAndHold
            // stops a running Sweep or SingleSweepAndHold state. Any other combination just stores
            // the value.
            set
            {
                switch (value)
                {
                    case HoldState.Hold:
                        if (sweepHoldState == 0)
                            sweepHoldState = HoldState.Hold;
                        else if (sweepHoldState == HoldState.Sweep)
                            sweepHoldState = HoldState.Hold;
                        else if (sweepHoldState == HoldState.SingleSweepAndHold)
                            sweepHoldState = HoldState.Hold;
                        if (isRFPowerOff)
                        {
                            // - - execute hold actions - -
                            SwitchOffRFPower();
                        }
                        break;
                    case HoldState.Sweep:
                        if (sweepHoldState == 0)
                        {
                            sweepHoldState = HoldState.Sweep;
                           
                            if (IsSweeping)
                            {
                                StopSweep();
                                Thread.Sleep(1);
                                StartSweepIfNeeded(false);
                            }
                            
                        }
                        else if (sweepHoldState == HoldState.Sweep)
                        {
                            sweepHoldState = HoldState.Sweep;
                            StopSweep();
                            Thread.Sleep(1);
                            StartSweepIfNeeded(false);
                        }
                        else if (sweepHoldState == HoldState.SingleSweepAndHold)
                        {
                            sweepHoldState = HoldState.Sweep;
                            StopSweep();
                            Thread.Sleep(1);
                            StartSweepIfNeeded(false);
                            
                        }
                        break;
                    case HoldState.SingleSweepAndHold:
                        if (sweepHoldState == 0)
                        {
                            sweepHoldState = HoldState.SingleSweepAndHold;
                        }
                        else if (sweepHoldState == HoldState.Sweep)
                        {
                            sweepHoldState = HoldState.SingleSweepAndHold;
                            StopSweep();
                            // wait for stop sweep state before we set the sweep state to SingleSweepOnly
                            Thread.Sleep(1);
                        }
                        else if (sweepHoldState == HoldState.SingleSweepAndHold)
                        {
                            sweepHoldState = HoldState.SingleSweepAndHold;
                            StopSweep();
                            // wait for stop sweep state before we set the sweep state to SingleSweepOnly
                            Thread.Sleep(1);
                        }
                        break;
                    default:
                        break;
                }
                this.sweepHoldState = value;
            }
        }

        /// <summary>
        /// The backing field is also written by GetTemperatureSensor on each read.
        /// </summary>
        public float LastReadTemperature
        {
            get
            {
                return lastReadTemperature;
            }
            set
            {
                lastReadTemperature = value;
            }
        }

        /// <summary>
        /// Get the thermal sensor data that has been read from VNA's internal thermal sensor
        /// </summary>
        public virtual float GetTemperatureSensor()
        {
            // Reads the low byte from TEMPERATURE_SENSOR_0 and the high byte from
            // TEMPERATURE_SENSOR_1 into a signed 16-bit value in hundredths; if either read fails,
            // the result is 0. Example: bytes 0x34 and 0x08 give 0x0834 = 2100, so 21.00. A high
            // byte of 0x80 or more wraps negative through the short cast; for example, 0xFF and
            // 0xFF give -0.01.
            float temp;
            byte[] tempSensor = new byte[1];
            short temperatureSensor;

            if (USBRead(HDevice,RegRamType.TEMPERATURE_SENSOR_0, ref tempSensor, 1))
            {
                temperatureSensor = (short)tempSensor[0];
                if (USBRead(HDevice, RegRamType.TEMPERATURE_SENSOR_1, ref tempSensor, 1))
                {
                    temperatureSensor += (short)(tempSensor[0] << 8);
                }
				else { temperatureSensor = 0; }
            }
            else
            {
                temperatureSensor = 0;
            }
            // The value is cached in lastReadTemperature and the read status is set to IDLE, also
            // after a failed read.
            lastReadTemperature = temp = (float)((float)temperatureSensor / 100.0);
            TemperatureReadStatus = AC_MiddleTierPublic.MTEnum.NIOSQueryStatus.IDLE;
            
            return temp; 
        }
        public AC_MiddleTierPublic.MTEnum.NIOSQueryStatus TemperatureReadStatus
        {
            get
            {
                return temperatureReadStatus;
            }
            set
            {
                temperatureReadStatus = value;
            }
        }

        /// <summary>
        /// Send the control to write ref channel tunning by FMIF
        /// </summary>
        /// <param name="Ref_Type"></param>
        public virtual bool WriteRefTuning(byte Ref_Type)
        {
            try
            {
                int byteCount = 1;
                byte[] tempSensor = new byte[byteCount];
                tempSensor[0] = (byte)(Ref_Type & 0xff);

                throw new Exception("No implementation for Krakatoa yet");
            }
            catch (Exception)
            {

                throw;
            }

        }

        /// <summary>
        /// Retrieve the VNA's serial number from its flash memory through USB
        /// </summary>
        public virtual UInt32 GetSerialNumber()
        {
            // Asks the device for its serial number, waits, then assembles the number from four
            // byte registers, low byte first. A failed send or any failed register read returns 0,
            // so 0 also means failure.
            SetWaitRegRamQueryMsg(true);
            bool bRet = WriteMsgOnly(CommandType.QUERY, MessageType.ISR_NIOS_RETURN_SERIAL_NUMBER);
            if (!bRet)
                return 0;
            
            // Busy-waits with no delay for as long as IsWaitRegRamQueryMsgDone returns true.
            do
            {
                
            }
            while (IsWaitRegRamQueryMsgDone());

            UInt32 serialNumber;
            byte[] tmpByte = new byte[1];
            // Example: bytes 0x10, 0x27, 0x00 and 0x00 give 0x2710 = 10000. The top byte is
            // shifted by NUM_PERIOD_BIT24.
            if (USBRead(HDevice, RegRamType.SERIAL_NUMBER_0, ref tmpByte, 1))
            {
                serialNumber = (UInt32)tmpByte[0];
            }
            else
            {
                return 0;
            }
            if (USBRead(HDevice, RegRamType.SERIAL_NUMBER_1, ref tmpByte, 1))
            {
                serialNumber += ((UInt32)tmpByte[0] << 8);
            }
            else
            {
                return 0;
            }
            if (USBRead(HDevice, RegRamType.SERIAL_NUMBER_2, ref tmpByte, 1))
            {
                serialNumber += ((UInt32)tmpByte[0] << 16);
            }
            else
            {
                return 0;
            }
            if (USBRead(HDevice, RegRamType.SERIAL_NUMBER_3, ref tmpByte, 1))
            {
                serialNumber += ((UInt32)tmpByte[0] << NUM_PERIOD_BIT24);
            }
            else
            {
                return 0;
            }
            return serialNumber;
        }

        /// <summary>
        /// Write serial number to runtime flash memory locations
        /// </summary>
        public virtual bool SendSerialNumber(UInt32 number)
        {
            // Splits the number into four bytes, low byte first, writes them to the
            // SERIAL_NUMBER_0 registers, and only on success sends the ISR_SET_SERIAL_NUMBER
            // config message. Example: 10000 gives 0x10, 0x27, 0x00, 0x00.
            int byteCount = 4;
            byte[] tempSensor = new byte[byteCount];

            tempSensor[0] = (byte)(number & 0x000000ff);
            tempSensor[1] = (byte)((number & 0x0000ff00) >> 8);
            tempSensor[2] = (byte)((number & 0x00ff0000) >> 16);
            tempSensor[3] = (byte)((number & 0xff000000) >> NUM_PERIOD_BIT24);

            bool bRet = USBWrite(hDevice, 0xfe, RegRamType.SERIAL_NUMBER_0, ref tempSensor, ref byteCount);

            if (bRet)
            {
                bRet = WriteMsgOnly(CommandType.CONFIG, MessageType.ISR_SET_SERIAL_NUMBER);
            }
            return bRet;
        }

        /// <summary>
        /// Uses the same byte layout and order as SendSerialNumber, but targets the
        /// SERIAL_NUMBER_MOLLY_0 registers and the ISR_SET_SERIAL_NUMBER_MOLLY message.
        /// </summary>
        public virtual bool SendSerialNumberMolly(UInt32 number)
        {
            int byteCount = 4;
            byte[] tempSensor = new byte[byteCount];

            tempSensor[0] = (byte)(number & 0x000000ff);
            tempSensor[1] = (byte)((number & 0x0000ff00) >> 8);
            tempSensor[2] = (byte)((number & 0x00ff0000) >> 16);
            tempSensor[3] = (byte)((number & 0xff000000) >> NUM_PERIOD_BIT24);

            bool bRet = USBWrite(hDevice, 0xfe, RegRamType.SERIAL_NUMBER_MOLLY_0, ref tempSensor, ref byteCount);

            if (bRet)
            {
                bRet = WriteMsgOnly(CommandType.CONFIG, MessageType.ISR_SET_SERIAL_NUMBER_MOLLY);
            }
            return bRet;
        }

        /// <summary>
        /// Assign the k-factor values in specific variable combining both real and imaginary part
        /// </summary>
        /// <param name="KFGains"></param>
        /// <returns></returns>
        protected virtual bool AssignKFactorCal(KFactorGainStruct KFGains)
        {
            // Builds the three complex k-factors k_a1_10dB, k_a1_20dB and k_a1_30dB from the real
            // and imaginary pairs in KFGains, and always returns true.
            k_a1_10dB = new Complex(KFGains.cmplx_10dB_r, KFGains.cmplx_10dB_i);
            k_a1_20dB = new Complex(KFGains.cmplx_20dB_r, KFGains.cmplx_20dB_i);
            k_a1_30dB = new Complex(KFGains.cmplx_30dB_r, KFGains.cmplx_30dB_i);
            return true;
        }

        /// <summary>
        /// Get and assign the current ref channel IF gain
        /// </summary>
        /// <param name="KFGains"></param>
        /// <returns></returns>
        public virtual unsafe bool GetRefChannelIFGainCorrections(ref KFactorGainStruct KFGains)
        {
            int numBytes=1;
            bool ret_request = false;
            try
            {
                throw new Exception("Not implemented for Krakatoa yet!");
            }
            catch (Exception ex)
            {
                ManagedEventLog.GetInstance().WriteErrorFromSource(ManagedEventLog.LogSources.MobiusDataFilter, ex.Message + ": AssignKFactorCal in the DataFilter");
            }



            // Reads sizeof(KFactorGainStruct) bytes from the driver while holding AccessLock, and
            // records whether the driver returned WD_DRIVER_STATUS_OK.
            numBytes = sizeof(KFactorGainStruct);

            byte[] tempSensor = new byte[numBytes];
            lock (this.AccessLock)
            {
                if (DriverWrapper_Krakatoa.KrakatoaDriverWrapper.WD_Driver_Get_Data(aa, tempSensor, 0, ref numBytes, 0)
                != WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                {
                    ret_request = false;
                }
                else
                {
                    ret_request = true;
                }
            }
            if (ret_request)
            {
                byte* tempData1;
                // On success, the bytes are copied raw over KFGains, so the buffer layout must
                // match the struct field for field. The k-factors are then rebuilt as in
                // AssignKFactorCal, IF gain data use is enabled, and TemperatureSensor is divided
                // by 100 with integer truncation; for example, 2537 becomes 25.
                fixed (KFactorGainStruct* KFGainsPtr = &KFGains)
                {
                    tempData1 = (byte*)KFGainsPtr;
                    for (int i = 0; i < numBytes; i++)
                    {
                        *tempData1 = tempSensor[i];
                        tempData1++;
                    }
                }
                k_a1_10dB = new Complex(KFGains.cmplx_10dB_r, KFGains.cmplx_10dB_i);
                k_a1_20dB = new Complex(KFGains.cmplx_20dB_r, KFGains.cmplx_20dB_i);
                k_a1_30dB = new Complex(KFGains.cmplx_30dB_r, KFGains.cmplx_30dB_i);
                bEnableIFGainDataUse = true;
                KFGains.TemperatureSensor = (short)(KFGains.TemperatureSensor / 100);

            }
            return ret_request;
        }

        public virtual unsafe bool LoadRefChannelIFGainCorrections(ref KFactorGainStruct KFGains)
        {
            int numBytes = sizeof(KFactorGainStruct);

            byte[] tempSensor = new byte[numBytes];
            // Scales TemperatureSensor by 100 in the caller's struct, the inverse of the division
            // in GetRefChannelIFGainCorrections. The short cast wraps above 327; for example, 328
            // gives 32800, which wraps to -32736. The struct bytes are then copied into a local
            // buffer, and true is returned.
            KFGains.TemperatureSensor = (short)(KFGains.TemperatureSensor * 100);
            fixed (KFactorGainStruct* KFGainsPtr = &KFGains)
            {
                byte* tempData1 = (byte*)KFGainsPtr;
                for (int i = 0; i < numBytes; i++)
                {
                    tempSensor[i] = *tempData1;
                    tempData1++;
                }
            }
            numBytes = sizeof(KFactorGainStruct);

            return true;
        }

        /// <summary>
        /// Copies the local time into a TIME_STAMP_STRUCT, takes its raw bytes in memory order, and
        /// sends them as the ISR_TIME_STAMP config message. The result of WriteMsgData is not
        /// checked, and true is returned.
        /// </summary>
        public virtual unsafe bool UpdateDateTimeStamp()
        {
            TIME_STAMP_STRUCT timeStamp;
            DateTime now = new DateTime();
            now = DateTime.Now;
            timeStamp.Year = (UInt32)now.Year;
            timeStamp.Month = (UInt32)now.Month;
            timeStamp.Date = (UInt32)now.Day;
            timeStamp.Minute = (UInt32)now.Minute;
            timeStamp.Hour = (UInt32)now.Hour;
            timeStamp.Second = (UInt32)now.Second;
            int byteCount = sizeof(TIME_STAMP_STRUCT);
            byte[] tempSensor = new byte[byteCount];
            byte* transTimeStamp = (byte*)&timeStamp;
            for (int i = 0; i < byteCount; i++)
            {
                tempSensor[i] = *transTimeStamp;
                transTimeStamp++;
            }

            WriteMsgData(CommandType.CONFIG, MessageType.ISR_TIME_STAMP, ref tempSensor, ref byteCount);
            return true;
        }

        /// <summary>
        /// program the new firmware to flash
        /// </summary>
        /// <param name="pathName"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public virtual bool UpdateFirmware(string pathName, UInt32 type)
        {
            // Type 0 runs UpdateFirmware(pathName, true); any other type returns false without
            // doing anything.
            bool ret = true;
            if (type == 0)
            {
                ret = UpdateFirmware(pathName, true);
            }
            else
            {
                ret = false;
            }
            return ret;

        }
        /// <summary>
        /// Type 0 updates the firmware from the first path. Any other type passes the first three
        /// paths to UpdateFPGA, so the list then needs at least three entries or indexing throws.
        /// </summary>
        public virtual bool UpdateFirmware(List<string> pathNames, uint type)
        {
            bool ret = true;
            if (type== 0)
            {
                ret = UpdateFirmware(pathNames[0], true);
            }
            else
            {
                ret = UpdateFPGA(pathNames[0],pathNames[1],pathNames[2]);
            }
            return ret;
        }
        #endregion

        #endregion Mobius
    }
}
