/*
 * Sets up and runs sweeps on the hardware through the Krakatoa driver wrapper and turns the
 * measurement bytes it returns into trace messages. Before a list sweep starts, CalcNumPeriod
 * works out a sample count and shift-bit value for each point and sends them with SendNumPeriod.
 * Register-RAM byte access and command messages go through the driver while AccessLock is held;
 * the WithoutLock variants make the same calls without taking it. Measurement bytes are fetched in
 * chunks into the shared DataBuffer and read from it through the ByteCounter/TotalBytes cursor.
 * GetRawTraceDataBytesFromMobiusBridge scales those records and packs them into two trace buffers
 * that differ only in reference channel. Q data is saved to and loaded from a file, and loading
 * also refreshes the local q_S21/q_S12 arrays.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.ComponentModel;
using AC_MiddleTierPublic;
using DspConst = RalleRa.DspConst;
using AC_MiddleTierPublic.Utilities;
using Mobius_USB_Interface;

namespace Mobius_USB_Interface_Krakatoa
{
    public partial class DataFilter : IDataFilter, IMobius, IAdditionalMobiusInterfaces
    {
        #region Methods (Protected)
        /// <summary>
        /// determine the number of period to be loaded into the Hardware and stored in the number of period and window size
        /// arrays on the Mobius4
        /// 
        /// </summary>
        protected virtual void CalcNumPeriod()
        {
            // Each entry of freqIndexList is used as an index into RecvFreq and, for segmented
            // sweeps, as a global point index that is checked against segment ranges, so the
            // method stops here before it builds any list.
            if (Channels[_ActiveChannel].freqIndexList == null)
                throw new Exception("freqIndexList is null");

            // The active channel's frequencyList is emptied before the per-point periods are
            // worked out again.
            Channels[_ActiveChannel].frequencyList.Clear();

            ulong Ftone;            // Frequency in Hz
            // windowPeriod has two jobs: in the segmented branch it is the running write index
            // into the SegSweep arrays, and in the main loop it holds the sample count for the
            // current point.
            uint numAvg,            // number of averages
                IFBW,               // IF bandwidth
                IFContPeriod,       // number of sample periods at continuous mode
                windowPeriod = 0,
                i;

            int len = Channels[_ActiveChannel].freqIndexList.Count;
            // These per-point arrays are as long as freqIndexList. They are filled only for
            // segmented sweeps and are read by position idx in the main loop.
            uint[] SegSweep_NumAvg = new uint[len],
                SegSweep_IFBW = new uint[len];

            // Handle To Determine the Average information for a segmented sweep/power sweep
            if (Channels[_ActiveChannel].SweepType == SweepType.Segmented)
            {
                // n counts the segments actually in use. The segment table has 50 slots, and a Pts
                // value of -1 marks a slot as unused.
                uint n = 0;
                // Segs_Len variable equals number of segments
                int[] first_Pts_Index = new int[50];
                // Segs_Len variable equals number of segments
                int[] last_Pts_Index = new int[50];
                // Segs_Len variable equals number of segments
                short[] segIdx = new short[50];
                // Segs_Len variable equals number of segments
                int[] NumPts_Per_Seg = new int[50];

                short i2;
                // determine the number of segments in the sweep
                for (i2 = 0; i2 < 50; i2++)
                {
                    // An unused slot is skipped, and the used segments still get packed numbers.
                    // For example, Pts = {10, -1, 5, -1, ...} gives segment 0 the range 0..9 from
                    // slot 0 and segment 1 the range 10..14 from slot 2.
                    if (Channels[_ActiveChannel].SegSweepConfig.Pts[i2] != -1)
                    {
                        //save the index for the current segment
                        segIdx[n] = i2;
                        // offset the number points corresponding to the previous segment
                        // 1st segment offset is 0 
                        // last segment offset is the segment point - 1
                        if (n == 0)
                        {
                            first_Pts_Index[n] = 0;

                            last_Pts_Index[n] = Channels[_ActiveChannel].SegSweepConfig.Pts[i2] - 1;
                        }
                        else
                        {
                            // Each segment starts one past the last index of the segment before
                            // it, so the ranges cover the point indices with no gaps or overlaps.
                            first_Pts_Index[n] = last_Pts_Index[n - 1] + 1;

                            last_Pts_Index[n] = last_Pts_Index[n - 1] + Channels[_ActiveChannel].SegSweepConfig.Pts[i2];
                        }

                        // Initialize the NumPts_Per_Seg variable
                        NumPts_Per_Seg[n] = 0;
                        //Determine If the startPts and stopPts fall within our 
                        for (int k = 0; k < len; k++)
                        {
                            // Counts how many of the requested point indices fall inside this
                            // segment's range, because freqIndexList may hold only part of the
                            // full sweep.
                            int tmpindex = Channels[_ActiveChannel].freqIndexList[k];
                            if (tmpindex >= first_Pts_Index[n] && tmpindex <= last_Pts_Index[n])
                                NumPts_Per_Seg[n]++;
                        }

                        n++;
                    }
                } //for (i = 0; i < 50; i++)


                // Determine the average and IF Bandwidth for each point relative to its corresponding segment 
                windowPeriod = 0;
                // The averaging and IFBW values are filled in by position, in segment order: the
                // first NumPts_Per_Seg[0] entries get segment 0's values, and so on. This only
                // lines up with freqIndexList when its indices are in ascending order.
                for (i = 0; i < n; i++)
                {
                    for (int j = 0; j < NumPts_Per_Seg[i]; j++)
                    {
                        // segIdx maps the packed segment number back to its slot in the 50-entry
                        // SegSweepConfig arrays.
                        SegSweep_NumAvg[windowPeriod] = Channels[_ActiveChannel].SegSweepConfig.Number_Avg[(int)segIdx[i]];
                        SegSweep_IFBW[windowPeriod] = Channels[_ActiveChannel].SegSweepConfig.IFBW[(int)segIdx[i]];
                        windowPeriod++;
                    }

                }
            } //if (Channels[_ActiveChannel].SweepType == SweepType.Segmented)




            //---------------------------------------------------------------------------------------------
            // Calculate number of samples per trace count window for each point in freqindex list
            // Write the calculated 
            List<byte> periodShiftBitsList = new List<byte>(len);
            // These two parallel lists get one entry per point in the same order, and together
            // they are the payload for SendNumPeriod.
            List<int> periodSampleCountList = new List<int>(len);
            byte periodShiftBits;
            for (int idx = 0; idx < len; idx++)
            {
                // REQ 3.4.3.6,7 (IFBW, Averaging)
                // REQ 3.4.3.2-4 (DWELL)
                //Determine the average information
                try
                {
                    // Ftone is this point's receive frequency, looked up through freqIndexList.
                    // Any exception, such as a bad index, is rethrown unchanged.
                    Ftone = Channels[_ActiveChannel].RecvFreq[Channels[_ActiveChannel].freqIndexList[idx]];

                    // A segmented sweep takes IFBW and averaging per point from the arrays built
                    // above; every other sweep type uses the channel-wide values.
                    if (Channels[_ActiveChannel].SweepType == SweepType.Segmented)
                    {
                        IFBW = SegSweep_IFBW[idx];
                        numAvg = SegSweep_NumAvg[idx];
                    }
                    else
                    {
                        IFBW = Channels[_ActiveChannel].IFBW;
                        numAvg = Channels[_ActiveChannel].Number_Avg;
                    }
                }
                catch (Exception)
                {
                    throw;
                }

                // The zero guards keep both IFBW / numAvg and 1000000 / IFBW from dividing by
                // zero.
                if (numAvg == 0)
                    numAvg = 1;                     // if averaging is set to zero - force to 1

                if (IFBW == 0)
                    IFBW = 1;


                // This is integer division. For example, IFBW 1000 with numAvg 3 gives 333.
                IFContPeriod = IFBW / numAvg;


                // Below 10,000,000 Hz, the low-tone rule applies only when IFContPeriod is above
                // Ftone/100. Otherwise windowPeriod = 10 * numAvg * (1000000 / IFBW); for example,
                // numAvg 2 and IFBW 1000 give 10 * 2 * 1000 = 20000.
                if (Ftone < 10000000 && IFContPeriod > Ftone / 100)
                {                                             
                    // REQ 3.3.4.17
                    IFContPeriod = (uint)Ftone / 100;
                    // For example, Ftone 50,000 with IFBW 1000 and numAvg 1 gives IFContPeriod
                    // 1000, which is above 500. It is clamped to 500, so windowPeriod = 1000000 /
                    // 500 * 10 = 20000.
                    windowPeriod = 1000000 / IFContPeriod * 10;
                }

                else
                {                                                       
                    // REQ 3.3.4.18
                    windowPeriod = (10 * numAvg) * (1000000 / IFBW);
                }                

                // The sample count is kept in the range 2..0xFFFFFF (16,777,215), so it fits in 24
                // bits and the division by windowPeriod below never sees zero.
                if (windowPeriod < 2) windowPeriod = 2;
                else if (windowPeriod > 0xFFFFFF) windowPeriod = 0xFFFFFF;

                // The shift-bit value goes into its list at the same position as the sample count,
                // so SendNumPeriod gets matching pairs.
                periodShiftBits = findClosestNumPeriodShiftBits((int)windowPeriod);
                periodShiftBitsList.Add(periodShiftBits);
                periodSampleCountList.Add((int)windowPeriod);

                // The scale factors are stored per point index. The low factor grows with
                // windowPeriod and the high factor shrinks as windowPeriod grows.
                Channels[_ActiveChannel].NumPeriodScaleLow[idx] = windowPeriod * IF_DATA_SCALING_LOW;
                Channels[_ActiveChannel].NumPeriodScaleHigh[idx] = IF_DATA_SCALING_HIGH / windowPeriod;    
            }
            // A power sweep repeats the first point's sample count and shift bits until the lists
            // hold TotalNumberOfPoints entries, taken from the measure channel. Scale entries 1
            // onward copy entry len-1. For example, len 1 and 5 points append 4 entries, and
            // indices 1..4 copy index 0.
            if (Channels[_ActiveChannel].SweepType == SweepType.Power)
            {
                int powerSampleCount = periodSampleCountList[0];
                byte powerPeriodShiftBits = periodShiftBitsList[0];
                MeasureConfigClass channel = Channels[_MeasureChannel];
                for (int idx = 0; idx < channel.TotalNumberOfPoints - 1; idx++)
                {
                    periodShiftBitsList.Add(powerPeriodShiftBits);
                    periodSampleCountList.Add(powerSampleCount);
                    Channels[_ActiveChannel].NumPeriodScaleLow[idx + 1] = Channels[_ActiveChannel].NumPeriodScaleLow[len - 1];
                    Channels[_ActiveChannel].NumPeriodScaleHigh[idx + 1] = Channels[_ActiveChannel].NumPeriodScaleHigh[len - 1];
                }
            }

            // Sending the period lists is the last step, and StartListSweep relies on it finishing
            // before the start message goes out.
            SendNumPeriod(ref periodSampleCountList, ref periodShiftBitsList);            
        }

        /// <summary>
        /// The order matters here: trigger-ready is cleared, then the per-point periods are
        /// computed and sent, and only then is the start or repeat message sent. The result
        /// reflects only whether the driver accepted that final message.
        /// </summary>
        protected virtual bool StartListSweep(bool repeatSweep)
        {
            SetTriggerReadyToFalse();
            CalcNumPeriod();

            MessageType messageType;
            if (repeatSweep)
            {
                messageType = MessageType.ISR_REPEAT_SWEEP;
            }
            else
            {
                messageType = MessageType.ISR_START_LIST_SWEEP;
            }
            
            bool bRet = WriteMsgOnly(CommandType.EXEC, messageType);

            return bRet;
        }

        /// <summary>
        /// This function is used to abort an active sweep.
        /// <para>This function allows for an active sweep to be aborted immediately. The instrument's IFD interface is placed in an idle state as of the instant the current sweep is aborted signaling 
        /// an immediate end to the current sweep or measurement point. 
        /// The value associated with key "Return" in the ReturnValues dictionary is a boolean value of "true" if the function has successfully executed or 
        /// a "false" if an error occurred.</para>
        /// </summary>
        /// <returns>A boolean value is returned. (true = successful, false = unsuccessful)</returns>
        public virtual bool StopSweep()
        {
            // When no sweep is running, nothing is sent and the result is true.
            bool bRet = true;

            if (!IsSweeping)
                return bRet;

            // The worker is asked to cancel, and IsSweeping is cleared, before any hardware write.
            if(backgroundWorker != null)
                backgroundWorker.CancelAsync();

            IsSweeping = false; 
               
            // A 1 is written to the BUSY register byte, then the stop message is sent. bRet is
            // reassigned by the second call, so the returned value is the status of the stop
            // message.
            int len = 1;
            byte[] data = new byte[len];
            data[0] = 1;

            bRet = USBWrite(hDevice, (byte)VendorRequest.REG_RAM, RegRamType.BUSY, ref data, ref len);

            bRet = WriteMsgOnly(CommandType.EXEC, MessageType.ISR_STOP_SWEEP);
            if (backgroundWorker != null)
            {
                // Cancellation is requested again every millisecond until the worker stops. The
                // method then spins until Busy reports the BUSY byte as clear. Busy counts a
                // failed read as busy, so a failed read keeps the loop waiting.
                while (backgroundWorker.IsBusy)
                {
                    backgroundWorker.CancelAsync();
                    Thread.Sleep(1);
                }
            }

            while (Busy()) ;//wait till BUSY bit is clear

            return bRet;
        }

        /// <summary>
        /// Follows the same stop sequence as StopSweep but skips the IsSweeping check. The stop
        /// message and the BUSY polling go through the lock-free calls; the BUSY write still goes
        /// through USBWrite, which takes AccessLock.
        /// </summary>
        public virtual bool StopSweepWithoutLock()
        {
            bool bRet = true;

            if (backgroundWorker != null)
                backgroundWorker.CancelAsync();

            IsSweeping = false;

            int len = 1;
            byte[] data = new byte[len];
            data[0] = 1;

            bRet = USBWrite(hDevice, (byte)VendorRequest.REG_RAM, RegRamType.BUSY, ref data, ref len);

            bRet = WriteMsgOnlyWithoutLock(CommandType.EXEC, MessageType.ISR_STOP_SWEEP);
            if (backgroundWorker != null)
            {
                while (backgroundWorker.IsBusy)
                {
                    backgroundWorker.CancelAsync();
                    Thread.Sleep(1);
                }
            }

            while (BusyWithoutLock()) ;//wait till BUSY bit is clear

            return bRet;
        }

        public virtual bool SetSingleFrequency()
        {
            // Sends the single-frequency EXEC message with no payload and returns whether the
            // driver accepted it.
            bool bRet = WriteMsgOnly(CommandType.EXEC, MessageType.ISR_SET_SINGLE_FREQUENCY);

            return bRet;
        }

        public virtual bool WriteMobiusMode(byte realtimeMode)
        {

            int len = 1;
            byte[] data = new byte[len];
            data[0] = realtimeMode;

            bool bRet = false;

            return bRet;
        }


        public virtual bool ResetUSBFifos()
        {
            return true;

        }

        /// <summary>
        /// Writes 1 or 0 to the WAIT_REG_RAM_QUERY_MSG register byte. IsWaitRegRamQueryMsgDone
        /// reads back the same byte.
        /// </summary>
        public virtual bool SetWaitRegRamQueryMsg(bool val)
        {
            int len = 1;
            byte[] data = new byte[len];
            if (val)
                data[0] = 1;
            else
                data[0] = 0;

            bool result = USBWrite(hDevice, (byte)VendorRequest.REG_RAM, RegRamType.WAIT_REG_RAM_QUERY_MSG, ref data, ref len);
            return result;
        }

        /// <summary>
        /// Returns true only when the read succeeds and the byte is nonzero. A failed read gives
        /// false, which is the opposite of how Busy treats a failed read.
        /// </summary>
        public virtual bool IsWaitRegRamQueryMsgDone()
        {
            byte[] waitregramquerymsg = new byte[1];
            if(USBRead(HDevice, RegRamType.WAIT_REG_RAM_QUERY_MSG, ref waitregramquerymsg, 1))
            {
                if(waitregramquerymsg[0] != 0)
                {
                    return true;
                }

                return false;
            }

            return false;
        }

        /// <summary>
        /// A failed read is reported as busy (true), so any loop waiting for the BUSY bit to clear
        /// keeps waiting.
        /// </summary>
        public virtual bool Busy()
        {
            byte[] busy = new byte[1];

            if (USBRead(HDevice, RegRamType.BUSY, ref busy, 1) == true)
            {
                if (busy[0] != 0)
                    return true;
                else
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Same as Busy, but reads with USBReadWithoutLock, so AccessLock is not taken.
        /// </summary>
        public virtual bool BusyWithoutLock()
        {
            byte[] busy = new byte[1];

            if (USBReadWithoutLock(HDevice, RegRamType.BUSY, ref busy, 1) == true)
            {
                if (busy[0] != 0)
                    return true;
                else
                    return false;
            }

            return true;
        }

        protected virtual bool ResetMobiusUSB(byte resetType)
        {
            return true;
        }

        public virtual bool DownloadUSBFirmware()
        {
            return true;
        }

        public virtual bool ReadBlockFromHEXFile(StreamReader Firmware, ref int startAddress, ref byte[] BlockBuffer, ref int myNumBytes)
        {
            return true;
        }

        /// <summary>
        /// Set-only and written under AccessLock. GetRawTraceDataBytesFromMobiusBridge reads
        /// packetSize as the most points per trace message and as the modulus that marks the first
        /// point of a message.
        /// </summary>
        public virtual uint PacketSize
        {
            set
            {
                lock (AccessLock)
                {
                    packetSize = value;
                }
            }
        }

        /// <summary>
        /// On entry numberOfBytes is the number of bytes to request. It is passed by ref to the
        /// driver, and callers treat the value after the call as the count of valid bytes in Data.
        /// The result is true only when the driver status is OK.
        /// </summary>
        protected virtual bool GetMeasurementData(ref byte[] Data, ref int numberOfBytes)
        {
            bool bRet = false;

            try
            {
                lock (AccessLock)
                {
                    if (DriverWrapper_Krakatoa.KrakatoaDriverWrapper.WD_Driver_Get_Data(aa, Data, 0, ref numberOfBytes, 1) != DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                    {
                        bRet = false;
                    }
                    else
                    {
                        bRet = true;
                    }
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
            return bRet;
        }

        /// <summary>
        /// deviceIdx is not used; this overload simply forwards to the overload without it.
        /// </summary>
        public virtual bool WriteMsgData(uint deviceIdx, CommandType Command, MessageType MsgId, ref Byte[] Data, ref Int32 NumberOfBytes)
        {
            bool bRet = WriteMsgData(Command, MsgId, ref Data, ref NumberOfBytes);

            return bRet;
        }

        /// <summary>
        /// Sends a command with a payload while holding AccessLock, and returns true only when the
        /// driver status is OK.
        /// </summary>
        public virtual bool WriteMsgData(CommandType Command, MessageType MsgId, ref Byte[] Data, ref Int32 NumberOfBytes)
        {
            bool bRet = false;

            {
                lock (AccessLock)
                {
                    if (DriverWrapper_Krakatoa.KrakatoaDriverWrapper.WD_Driver_Send_MsgData((uint)Command, (uint)MsgId, aa, Data, 0, (uint)NumberOfBytes) != DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                    {
                        bRet = false;
                    }
                    else
                    {
                        bRet = true;
                    }
                }
            }
            return bRet;
        }

        /// <summary>
        /// Unlike WriteMsgData, this passes the caller's deviceIdx to the driver in place of aa.
        /// The result starts as true and becomes false only on a non-OK status.
        /// </summary>
        public bool WriteMessageData(uint deviceIdx, CommandType Command, MessageType MsgId, ref Byte[] Data, ref Int32 NumberOfBytes)
        {
            bool bRet = true;
            {
                lock (AccessLock)
                {
                    if (DriverWrapper_Krakatoa.KrakatoaDriverWrapper.WD_Driver_Send_MsgData((uint)Command, (uint)MsgId, deviceIdx, Data, 0, (uint)NumberOfBytes) != DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                        bRet = false;
                }
            }
            return bRet;
        }

        /// <summary>
        /// The no-payload counterpart of WriteMessageData, which sends to the caller's deviceIdx
        /// while holding AccessLock.
        /// </summary>
        public bool WriteMessage(uint deviceIdx, CommandType Command, MessageType MsgId)
        {
            bool bRet = true;
            {
                lock (AccessLock)
                {
                    if (DriverWrapper_Krakatoa.KrakatoaDriverWrapper.WD_Driver_Send_Msg((uint)Command, (uint)MsgId, deviceIdx, 0) != DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                        bRet = false;
                }
            }
            return bRet;
        }

        /// <summary>
        /// Sends a command with no payload while holding AccessLock. StartListSweep, StopSweep and
        /// SetSingleFrequency all go through here.
        /// </summary>
        public virtual bool WriteMsgOnly(CommandType Command, MessageType MsgId)
        {
            bool bRet = false;

            {
                lock (AccessLock)
                {
                    if (DriverWrapper_Krakatoa.KrakatoaDriverWrapper.WD_Driver_Send_Msg((uint)Command, (uint)MsgId, aa, 0) != DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                    {
                        bRet = false;
                    }
                    else
                    {
                        bRet = true;
                    }
                }
            }
            return bRet;

        }

        /// <summary>
        /// Makes the same driver call as WriteMsgOnly without taking AccessLock, so calls are not
        /// serialized against other driver access.
        /// </summary>
        public virtual bool WriteMsgOnlyWithoutLock(CommandType Command, MessageType MsgId)
        {
            bool bRet = false;

            if (DriverWrapper_Krakatoa.KrakatoaDriverWrapper.WD_Driver_Send_Msg((uint)Command, (uint)MsgId, aa, 0) != DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
            {
                bRet = false;
            }
            else
            {
                bRet = true;
            }

            return bRet;

        }
        //----------------------------------------------------------------------
        // Q-Data Related
        //----------------------------------------------------------------------
        //------------------------------------------------------------------------------
        /// <summary>
        /// Serializes the q data class in a form that is stored in an *.xml format in the filepath 
        /// determined by the input parameter associated with pathName
        /// </summary>
        /// <param name Description="pathName">An input value corresponding the filepath
        /// String associated with where the q data should be stored
        /// </param>
        /// <returns>(true = successful, false = unsuccessful)</returns>
        public virtual bool SerializeQData(string pathName)
        {
            // Any serialization failure returns false, so true means the file was written.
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
        /// Deserializes the q data stored in an *.xml format in
        /// the filepath determined by the input parameter associated with pathName
        /// </summary>
        /// <param name Description="pathName">An input value corresponding the filepath
        /// String associated with where the q data should be read in from
        /// </param>
        /// <returns>(true = successful, false = unsuccessful)</returns>
        public virtual bool DeserializeQData(string pathName)
        {
            // A failed load leaves the earlier qDataCls and the local arrays as they were, and
            // returns false.
            try
            {
                // qDataCls is replaced before AssignQDatatoLocal runs. If that step throws,
                // qDataCls already holds the newly loaded object even though false is returned.
                qDataCls = qData.DeSerialize(pathName);
                AssignQDatatoLocal();
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Allocates both arrays at the loaded point count, then GetQData fills them, so q_S21 and
        /// q_S12 always match the length of qDataCls.
        /// </summary>
        protected virtual void AssignQDatatoLocal()
        {
            uint numPoints = (uint)qDataCls.GetNumberOfPoints();
            q_S21 = new Complex[numPoints];
            q_S12 = new Complex[numPoints];
            qDataCls.GetQData(ref q_S21, ref q_S12);
        }

        /// <summary>
        /// Builds the returned object from newly allocated arrays filled by GetQData, so it does
        /// not share the local q_S21/q_S12 arrays. Returns null when no Q data is loaded.
        /// </summary>
        public virtual qData GetCopyQdataClass()
        {
            qData tmpQData = null;

            if (qDataCls != null)
            {
                uint numPoints = (uint)qDataCls.GetNumberOfPoints();

                Complex[] copyS21 = new Complex[numPoints];
                Complex[] copyS12 = new Complex[numPoints];
                qDataCls.GetQData(ref copyS21, ref copyS12);
                tmpQData = new qData((int)numPoints, copyS21, copyS12);
            }

            return tmpQData;
        }

        /// <summary>
        /// A request to enable takes effect only when Q data is loaded; otherwise use is forced
        /// off. The result is true in both cases.
        /// </summary>
        public virtual bool EnableUseOfQData(bool bEnable)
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
        /// The only check is that qDataCls is not null; its contents are not examined.
        /// </summary>
        public virtual bool QDataValid()
        {
            bool bRet = true;
            if (qDataCls == null)
            {

                bRet = false;
            }
            return bRet;
        }

        protected virtual void writeQDataRaw(string path, Complex[,] qData, uint gainSetting)
        {

        }

        protected virtual void writeQData(string path, Complex[] qData)
        {
            
        }
        //----------------------------------------------------------------------
        #endregion

        #region Methods (Protected) - HW INTERFACE WRITE AND READ (USB,GPIB,COM/Serial,ETHERNET)
        protected virtual bool USBWrite(IntPtr HDevice, byte myRequest, RegRamType Address, ref byte[] Data, ref int numBytes)
        {
            // HDevice and myRequest are not used. Bytes are written one at a time to consecutive
            // addresses, Address + i; for example, numBytes 3 writes Address, Address+1 and
            // Address+2. The result is the status of the last byte only, and numBytes 0 returns
            // false. A LockTimeoutException is logged and bRet is returned as it stood.
            bool bRet = false;

            try
            {
                lock (AccessLock)
                {
                    for (int i = 0; i < numBytes; i++)
                    {
                        if (DriverWrapper_Krakatoa.KrakatoaDriverWrapper.WD_Driver_Write_Byte(aa, DriverConstants.WD_Driver_Request_Mode.REQUEST_REGISTER_RAM, (UInt32)((UInt32)Address + i), ref Data[i]) != DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                        {
                            bRet = false;
                        }
                        else
                        {
                            bRet = true;
                        }
                    }
                }
            }
            catch (LockTimeoutException exp)
            {
                BrireZo.ManagedEventLog.GetInstance().WriteErrorFromSource(BrireZo.ManagedEventLog.LogSources.LogSourceMiddleTier,
                    $"{exp.Message}: Lock timeout exception in the DataFilter!");
            }

            return bRet;
        }

        /// <summary>
        /// Writes the same byte-by-byte sequence as USBWrite without taking AccessLock or catching
        /// the lock timeout. The result again reflects the last byte.
        /// </summary>
        protected virtual bool USBWriteWithoutLock(IntPtr HDevice, byte myRequest, RegRamType Address, ref byte[] Data, ref int numBytes)
        {
            bool bRet = false;
            for (int i = 0; i < numBytes; i++)
            {
                if (DriverWrapper_Krakatoa.KrakatoaDriverWrapper.WD_Driver_Write_Byte(aa, DriverConstants.WD_Driver_Request_Mode.REQUEST_REGISTER_RAM, (UInt32)((UInt32)Address + i), ref Data[i]) != DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                {
                    bRet = false;
                }
                else
                {
                    bRet = true;
                }
            }
            return bRet;
        }

        /// <summary>
        /// Reads numBytes bytes from consecutive register addresses into Data[0..numBytes-1] while
        /// holding AccessLock. The result is the status of the last read, and Data must hold at
        /// least numBytes bytes.
        /// </summary>
        protected virtual bool USBRead(IntPtr HDevice, RegRamType Address, ref byte[] Data, int numBytes)
        {
            bool bRet = false;
            lock (AccessLock)
            {
                for (int i = 0; i < numBytes; i++)
                {
                    if (DriverWrapper_Krakatoa.KrakatoaDriverWrapper.WD_Driver_Read_Byte(aa, DriverConstants.WD_Driver_Request_Mode.REQUEST_REGISTER_RAM, (UInt32)((UInt32)Address + i), ref Data[i]) != DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                    {
                        bRet = false;
                    }
                    else
                    {
                        bRet = true;
                    }
                }
            }
            return bRet;
        }

        /// <summary>
        /// Reads the same byte-by-byte sequence as USBRead without taking AccessLock. Busy and
        /// StopSweepWithoutLock use it for the BUSY byte.
        /// </summary>
        protected virtual bool USBReadWithoutLock(IntPtr HDevice, RegRamType Address, ref byte[] Data, int numBytes)
        {
            bool bRet = false;

            for (int i = 0; i < numBytes; i++)
            {
                if (DriverWrapper_Krakatoa.KrakatoaDriverWrapper.WD_Driver_Read_Byte(aa, DriverConstants.WD_Driver_Request_Mode.REQUEST_REGISTER_RAM, (UInt32)((UInt32)Address + i), ref Data[i]) != DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                {
                    bRet = false;
                }
                else
                {
                    bRet = true;
                }
            }
            return bRet;
        }

        protected virtual bool USBFirmwareDownload(IntPtr HDevice, int startAddress, ref byte[] Data, ref int numBytes)
        {
            return true;
        }

        
        protected virtual bool USBBulkRead(IntPtr HDevice, ref byte[] Data, ref int numBytes, bool RequireAllNumBytes)
        {
            return true;
        }


        protected virtual bool USBBulkWrite(IntPtr hDevice, ref byte[] Data, ref Int32 NumBytesToWrite)
        {
            return true;
        }


        protected virtual bool FX2Reset(IntPtr HDevice, byte resetType)
        {
            return true;
        }

        #endregion

        #region Methods (Protected) - MOBIUS IF DATA PROCESSING

        /// <summary>
        /// Copies the marshaled form of the object into a new byte array by pinning the array and
        /// calling Marshal.StructureToPtr, then frees the handle. The length comes from
        /// Marshal.SizeOf, so it can differ from the C# sizeof of the same struct.
        /// </summary>
        protected virtual byte[] RawSerializeEx(Object anything)
        {
            int rawsize = Marshal.SizeOf(anything);
            byte[] rawdatas = new byte[rawsize];
            GCHandle handle = GCHandle.Alloc(rawdatas, GCHandleType.Pinned);
            IntPtr buffer = handle.AddrOfPinnedObject();
            Marshal.StructureToPtr(anything, buffer, false);
            handle.Free();

            return rawdatas;
        }

        /// <summary>
        /// DataBuffer is read through a cursor: the next unread byte is at TotalBytes -
        /// ByteCounter, and ByteCounter counts the unread bytes. When fewer than 56 remain, the
        /// leftovers are copied to the front of the record, a new chunk is fetched, and the rest
        /// comes from that chunk. For example, TotalBytes 100 and ByteCounter 20 copy bytes 80..99,
        /// then 36 more bytes from the new chunk.
        /// </summary>
        protected virtual unsafe bool GetNextMeasurement(ref VNAMeasurementData measurementData)
        {
            VNAMeasurementData tempMeasurementData = new VNAMeasurementData();
            byte* ptr;
            int myNumBytes;
            int startCounter, endCounter;

            ptr = (byte*)&tempMeasurementData;

            if (ByteCounter < 56)
            {
                startCounter = 0;
                if (ByteCounter > 0)
                {
                    while (startCounter < ByteCounter)
                    {
                        *ptr = DataBuffer[TotalBytes - ByteCounter + startCounter];
                        startCounter++;
                        ptr++;
                    }
                }

                // A new buffer replaces DataBuffer before the fetch. The leftover bytes were
                // already copied into the record, so nothing is lost.
                myNumBytes = NUM_BYTES_TO_GET_AT_ONE_TIME;

                DataBuffer = new byte[NUM_BYTES_TO_GET_AT_ONE_TIME];

                try
                {
                    if (!GetMeasurementData(ref DataBuffer, ref myNumBytes))
                    {
                        return false;
                    }

                }
                catch (Exception exc)
                {
                    throw exc;
                }

                // The cursor is reset to the start of the new chunk. Filling then carries on from
                // startCounter, so the new bytes land right after the leftovers in the record.
                ByteCounter = myNumBytes;
                TotalBytes = myNumBytes;

                while (startCounter < 56)
                {
                    *ptr = DataBuffer[TotalBytes - ByteCounter];
                    startCounter++;
                    ByteCounter--;
                    ptr++;
                }
            }
            else
            {
                endCounter = 0;
                while (endCounter < 56)
                {
                    *ptr = DataBuffer[TotalBytes - ByteCounter];
                    endCounter++;
                    ByteCounter--;
                    ptr++;
                }
            }

            measurementData = tempMeasurementData;

            return true;

        }

        /// <summary>
        /// Each call handles min(remaining, packetSize) points and advances NumberOfPointsProcessed
        /// before reading them. For example, with 1000 points in total, 800 already processed and
        /// packetSize 128, this call takes 128 (processed becomes 928) and the next call takes 72.
        /// </summary>
        protected virtual unsafe uint GetRawTraceDataBytesFromMobiusBridge(out byte[][] tracePointsInByteFake)
        {
            MeasureConfigClass measPoint = Channels[_MeasureChannel];

            //Apply averaging scale to the data
            float avgPeriod = (float)(measPoint.SamplesPerPoint);

            DspConst.TRACE_HEAD traceDescriptor = new DspConst.TRACE_HEAD();
            DspConst.PCMSG_HEADER pcMsgHeader = new DspConst.PCMSG_HEADER();
            uint m_Send_Points = packetSize;
            // send the carrier points
            uint remainingPts = measPoint.TotalNumberOfPoints - measPoint.NumberOfPointsProcessed;
            if (remainingPts > m_Send_Points)
            {
                remainingPts = m_Send_Points;
            }

            measPoint.NumberOfPointsProcessed += remainingPts;
            //Store all raw data into a data structure and place all the values in a queue ahead of time
            Queue<VNAMeasurementData> measurementQueue = new Queue<VNAMeasurementData>((int)m_Send_Points + 21);

            VNAMeasurementData tmpMeasurementData = new VNAMeasurementData();
            const int NUMBERBUFFER = 2;
            tracePointsInByteFake = new byte[NUMBERBUFFER][];
            // Keeps reading records until the queue holds the batch. On any read failure it sets
            // the first buffer to null and returns 0. Because this is a do-while, at least one
            // record is read even when the batch is empty.
            do
            {
                tmpMeasurementData = new VNAMeasurementData();
                if (GetNextMeasurement(ref tmpMeasurementData))
                {
                    measurementQueue.Enqueue(tmpMeasurementData);
                }
                else
                {
                    tracePointsInByteFake[0] = null;
                    return (0);
                }
            } while (measurementQueue.Count < remainingPts);
            Thread.Sleep(2);
            int tmpNumberOfItems = measurementQueue.Count;

            MemoryStream traceMemoryStreamA = new MemoryStream();
            MemoryStream traceMemoryStreamB = new MemoryStream();

            while (measurementQueue.Count > 0)
            {
                VNAMeasurementData tmpVNAData = measurementQueue.Dequeue();
                // A point number that is a multiple of packetSize starts a message. It sets the
                // descriptor's index range to start..start+count-1 and resets _MeasureChannel to
                // channel 0. For example, packetSize 128, point 256 and 128 items give 256..383.
                // If no point in the batch is a multiple, the descriptor keeps its default values.
                if ((tmpVNAData.PointNumber % m_Send_Points) == 0)
                {
                    _MeasureChannel = (MTEnum.ChannelEnum)(0);
                    measPoint = Channels[_MeasureChannel];
                    traceDescriptor.TraceStartIndex = tmpVNAData.PointNumber;
                    traceDescriptor.TraceStopIndex = (uint)(traceDescriptor.TraceStartIndex + ((long)tmpNumberOfItems) - 1);
                    traceDescriptor.Refchannel = (DspConst.PORT_NUM_TYPE)(0);
                    traceDescriptor.SweepCount = 0;
                    traceDescriptor.SweepTime = 0;
                    traceDescriptor.Synchronize_Display = 0;
                }

                DspConst.TRACE_PER_POINT traceDataS21 = new DspConst.TRACE_PER_POINT();
                // Each raw sum is divided by SamplesPerPoint to give an averaged value. The first
                // record uses the B-suffixed fields for a1, b1 and b2, and its dc terms are set to
                // zero.
                traceDataS21.a1.real = (tmpVNAData.A1RealB) / avgPeriod;
                traceDataS21.a1.imag = (tmpVNAData.A1ImagB) / avgPeriod;
                traceDataS21.b1.real = (tmpVNAData.A1B1RealB) / avgPeriod;
                traceDataS21.b1.imag = (tmpVNAData.A1B1ImagB) / avgPeriod;
                traceDataS21.b2.real = (tmpVNAData.A2B2RealB) / avgPeriod;
                traceDataS21.b2.imag = (tmpVNAData.A2B2ImagB) / avgPeriod;
                traceDataS21.dc1 = traceDataS21.dc2 = 0.0f;
                byte[] traceDataSerializedS21 = RawSerializeEx(traceDataS21);
                // The write length uses the C# sizeof of TRACE_PER_POINT, while RawSerializeEx
                // sizes its array with Marshal.SizeOf. The two must agree for the stream to hold
                // whole records.
                traceMemoryStreamA.Write(traceDataSerializedS21, 0, sizeof(DspConst.TRACE_PER_POINT));

                // make another copy which is used for S12
                DspConst.TRACE_PER_POINT traceDataS12 = new DspConst.TRACE_PER_POINT();
                // The second record uses the A-suffixed fields for a2, b1 and b2 and goes to
                // stream B, which later becomes the buffer with reference channel 1.
                traceDataS12.a2.real = (tmpVNAData.A2RealA) / avgPeriod;
                traceDataS12.a2.imag = (tmpVNAData.A2ImagA) / avgPeriod;
                traceDataS12.b1.real = (tmpVNAData.A1B1RealA) / avgPeriod;
                traceDataS12.b1.imag = (tmpVNAData.A1B1ImagA) / avgPeriod;
                traceDataS12.b2.real = (tmpVNAData.A2B2RealA) / avgPeriod;
                traceDataS12.b2.imag = (tmpVNAData.A2B2ImagA) / avgPeriod;
                traceDataS12.dc1 = traceDataS12.dc2 = 0.0f;
                byte[] traceDataSerializedS12 = RawSerializeEx(traceDataS12);
                traceMemoryStreamB.Write(traceDataSerializedS12, 0, sizeof(DspConst.TRACE_PER_POINT));
            }

            // The header takes 48 bytes. The body is one TRACE_HEAD plus one TRACE_PER_POINT per
            // queued point, and m_Segment_Words is that body length divided by 4.
            uint pcmsg_header_size = 48;
            uint pcmsg_trace_size = (uint)sizeof(DspConst.TRACE_HEAD);
            uint m_Trace_Length = (uint)(sizeof(DspConst.TRACE_PER_POINT) * (uint)tmpNumberOfItems);
            pcMsgHeader.m_channel_Num = (uint)_MeasureChannel;
            pcMsgHeader.m_Id = 0;
            pcMsgHeader.m_Type = 4;
            pcMsgHeader.m_Start_Segment = 0;
            pcMsgHeader.m_Status = 3;
            pcMsgHeader.m_SubStatus = 4;
            pcMsgHeader.m_Value = 12.34;
            pcMsgHeader.m_Value_Type = DspConst.DSP_DATA_TYPE.NO_TYPE;
            pcMsgHeader.m_Remain_Segment_Words = 0;
            uint pcmsg_total_bytes = pcmsg_trace_size + m_Trace_Length;
            pcMsgHeader.m_Segment_Words = pcmsg_total_bytes / 4;

            int idx = 0;
            // Both buffers get the same header and points layout; only Refchannel differs (0, then
            // 1). The returned pcmsg_total_bytes leaves out the 48-byte header, so each buffer is
            // the return value plus 48 bytes long.
            tracePointsInByteFake[idx] = new byte[pcmsg_header_size + pcmsg_total_bytes];
            ConstructTraceData(traceDescriptor, pcMsgHeader, traceMemoryStreamA, tracePointsInByteFake[idx], m_Trace_Length);
            idx++;

            traceDescriptor.Refchannel = (DspConst.PORT_NUM_TYPE)(1);
            tracePointsInByteFake[idx] = new byte[pcmsg_header_size + pcmsg_total_bytes];
            ConstructTraceData(traceDescriptor, pcMsgHeader, traceMemoryStreamB, tracePointsInByteFake[idx], m_Trace_Length);

            return (pcmsg_total_bytes);
        }

        /// <summary>
        /// Builds one message by copying the first 48 serialized header bytes, then the whole
        /// serialized TRACE_HEAD, then numByteTracePoints bytes from the stream. tracePointsInByte
        /// must hold all three parts, and the stream must contain at least numByteTracePoints
        /// bytes.
        /// </summary>
        protected virtual unsafe void ConstructTraceData(DspConst.TRACE_HEAD traceDescriptor, DspConst.PCMSG_HEADER pcMsgHeader, MemoryStream traceMemoryStream, byte[] tracePointsInByte, uint numByteTracePoints)
        {
            fixed (byte* pcMsgHeaderSerializedPtr = RawSerializeEx(pcMsgHeader))
            fixed (byte* traceDescriptorSerializedPtr = RawSerializeEx(traceDescriptor))
            fixed (byte* traceMemoryStreamPtr = traceMemoryStream.ToArray())
            fixed (byte* traceBytePtr = tracePointsInByte)
            {
                byte* pcMsgHeaderSerializedPtr1 = pcMsgHeaderSerializedPtr,
                    traceDescriptorSerializedPtr1 = traceDescriptorSerializedPtr,
                    traceMemoryStreamPtr1 = traceMemoryStreamPtr,
                    traceBytePtr1 = traceBytePtr;
                
                //merge all the data
                for (int i = 0; i < 48; i++)
                {
                    *traceBytePtr1 = *pcMsgHeaderSerializedPtr1;
                    ++pcMsgHeaderSerializedPtr1;
                    ++traceBytePtr1;
                }
                for (int i = 0; i < sizeof(DspConst.TRACE_HEAD); i++)
                {
                    *traceBytePtr1 = *traceDescriptorSerializedPtr1;
                    ++traceDescriptorSerializedPtr1;
                    ++traceBytePtr1;
                }
                for (int i = 0; i < numByteTracePoints; i++)
                {
                    *traceBytePtr1 = *traceMemoryStreamPtr1;
                    ++traceMemoryStreamPtr1;
                    ++traceBytePtr1;
                }
            }
        }

        /// <summary>
        /// Copies sizeof(KrakatoaMeasurementData) bytes from the cursor without fetching more data.
        /// If DataBuffer runs short, the exception is swallowed, the record stays partly filled and
        /// ByteCounter has already dropped by the bytes copied. The method still reports the
        /// point's LockFail to HandleLockError and returns true.
        /// </summary>
        public virtual unsafe bool TranslateRawData(ref KrakatoaMeasurementData MeasurementData)
        {
            int myNumBytes = sizeof(KrakatoaMeasurementData);

            KrakatoaMeasurementData tempMeasurementData = new KrakatoaMeasurementData();

            byte* ptr;

            ptr = (byte*)&tempMeasurementData;

            try
            {
                int count = 0;

                while (count < myNumBytes)
                {
                    *ptr = DataBuffer[TotalBytes - ByteCounter];
                    count++;
                    ByteCounter--;
                    ptr++;
                }
            }
            catch (System.Exception)
            {
            }

            MeasurementData = tempMeasurementData;

            this.HandleLockError(MeasurementData.LockFail, MeasurementData.PointNumber);

            return true;
        }

        /// <summary>
        /// Fetches data only when less than one whole 4-port record is left. In that case it copies
        /// any leftover bytes into the local record, requests ten records' worth, and resets the
        /// cursor to the new chunk. Otherwise it reads nothing and leaves numCount unchanged.
        /// </summary>
        public virtual unsafe bool GetRawData(ref int numCount)
        {
            byte* ptr;
            int myNumBytes;
            int startCounter;
            int structSizeInBytes;

            KrakatoaMeasurementData4PortMobius tempMeasurementData = new KrakatoaMeasurementData4PortMobius();


            structSizeInBytes = sizeof(KrakatoaMeasurementData4PortMobius);
            ptr = (byte*)&tempMeasurementData;


            //If there is not enough data left in the buffer to fill the struct
            //move the data to the beginning of the buffer, and fill the remainder
            if (ByteCounter < structSizeInBytes)
            {
                startCounter = 0;
                if (ByteCounter > 0)
                {
                    //move old bytes to the beginning of the Queue
                    while (startCounter < ByteCounter)
                    {
                        *ptr = DataBuffer[TotalBytes - ByteCounter + startCounter];
                        startCounter++;
                        ptr++;
                    }
                }

                // This is the number of desired measurements currently times the number of bytes in one measurement
                myNumBytes = structSizeInBytes * 10;

                DataBuffer = new byte[myNumBytes];

                try
                {
                    if (!GetMeasurementData(ref DataBuffer, ref myNumBytes))
                    {
                        return false;
                    }

                    numCount = myNumBytes / structSizeInBytes;

                }
                catch (System.Exception exc)
                {
                    throw exc;
                }

                ByteCounter = myNumBytes;
                TotalBytes = myNumBytes;
            }

            return true;
        }

        /// <summary>
        /// Uses the same leftover-then-refill stitching as the VNAMeasurementData version, sized to
        /// the 4-port record. numCount changes only when a new chunk is fetched, and every record
        /// returned is passed to HandleLockError.
        /// </summary>
        public virtual unsafe bool GetNextMeasurement(ref KrakatoaMeasurementData4PortMobius MeasurementData, ref int numCount)
        {
            int structSizeInBytes;

            KrakatoaMeasurementData4PortMobius tempMeasurementData = new KrakatoaMeasurementData4PortMobius();
            // This is needed to find data adjacent to ptr with a known offset
            // in the next loop
            byte* ptr;

            int numberOfPortsTimeStructSize;

            structSizeInBytes = sizeof(KrakatoaMeasurementData4PortMobius);
            ptr = (byte*)&tempMeasurementData;

            //If there is not enough data left in the buffer to fill the struct
            //move the data to the beginning of the buffer, and fill the remainder
            if (ByteCounter < structSizeInBytes)
            {
                int startCounter = 0;
                if (ByteCounter > 0)
                {
                    //move old bytes to the beginning of the Queue
                    while (startCounter < ByteCounter)
                    {
                        *ptr = DataBuffer[TotalBytes - ByteCounter + startCounter];
                        startCounter++;
                        ptr++;
                    }
                }

                // This is the number of desired measurements currently times the number of bytes in one measurement
                numberOfPortsTimeStructSize = NUM_BYTES_TO_GET_AT_ONE_TIME;

                DataBuffer = new byte[NUM_BYTES_TO_GET_AT_ONE_TIME];

                try
                {
                    if (!GetMeasurementData(ref DataBuffer, ref numberOfPortsTimeStructSize))
                    {
                        return false;
                    }

                    // numCount counts the whole records in the new chunk. The record being
                    // finished here straddles the old and new chunks.
                    numCount = numberOfPortsTimeStructSize / structSizeInBytes;

                }
                catch (System.Exception exc)
                {
                    throw exc;
                }

                ByteCounter = numberOfPortsTimeStructSize;
                TotalBytes = numberOfPortsTimeStructSize;

                //finish filling the data struct
                while (startCounter < structSizeInBytes)
                {
                    *ptr = DataBuffer[TotalBytes - ByteCounter];
                    startCounter++;
                    ByteCounter--;
                    ptr++;
                }
            }
            else
            {
                int endCounter = 0;
                while (endCounter < structSizeInBytes)
                {
                    *ptr = DataBuffer[TotalBytes - ByteCounter];
                    endCounter++;
                    ByteCounter--;
                    ptr++;
                }
            }

            MeasurementData = tempMeasurementData;
            this.HandleLockError(MeasurementData.LockFail, MeasurementData.PointNumber);

            return true;
        }

        /// <summary>
        /// Fills a 4-port record but counts sizeof(VNAMeasurementData) bytes, reading them from the
        /// cursor. When fewer remain, it asks the driver for just that many bytes. It does not call
        /// HandleLockError and does not report a count.
        /// </summary>
        public virtual unsafe bool GetSingleMeasurement(ref KrakatoaMeasurementData4PortMobius MeasurementData)
        {
            int myNumBytes;
            int startCounter;
            int structSizeInBytes;

            KrakatoaMeasurementData4PortMobius tempMeasurementData = new KrakatoaMeasurementData4PortMobius();
            // This is needed to find data adjacent to ptr with a known offset
            // in the next loop
            byte* ptr;

            structSizeInBytes = sizeof(VNAMeasurementData);
            ptr = (byte*)&tempMeasurementData;


            //If there is not enough data left in the buffer to fill the struct
            //move the data to the beginning of the buffer, and fill the remainder
            if (ByteCounter < structSizeInBytes)
            {
                startCounter = 0;
                if (ByteCounter > 0)
                {
                    //move old bytes to the beginning of the Queue
                    while (startCounter < ByteCounter)
                    {
                        *ptr = DataBuffer[TotalBytes - ByteCounter + startCounter];
                        startCounter++;
                        ptr++;
                    }
                }

                // This is the number of desired measurements currently times the number of bytes in one measurement
                myNumBytes = structSizeInBytes;

                try
                {
                    // Unlike the other readers, this refill reuses the existing DataBuffer instead
                    // of allocating a new one, so DataBuffer must already exist and be at least
                    // structSizeInBytes long.
                    if (!GetMeasurementData(ref DataBuffer, ref myNumBytes))
                    {
                        return false;
                    }
                }
                catch (System.Exception exc)
                {
                    throw exc;
                }

                ByteCounter = myNumBytes;
                TotalBytes = myNumBytes;

                //finish filling the data struct
                while (startCounter < structSizeInBytes)
                {
                    *ptr = DataBuffer[TotalBytes - ByteCounter];
                    startCounter++;
                    ByteCounter--;
                    ptr++;
                }
            }
            else
            {
                int endCounter = 0;
                while (endCounter < structSizeInBytes)
                {
                    *ptr = DataBuffer[TotalBytes - ByteCounter];
                    endCounter++;
                    ByteCounter--;
                    ptr++;
                }
            }

            MeasurementData = tempMeasurementData;

            return true;
        }
        #endregion
    }
}
