namespace Mobius_USB_Interface_Krakatoa {
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Linq;

    using static RalleRa.DspConst;
    using static AC_MiddleTierPublic.MTEnum;
    using AC_MiddleTierPublic.Utilities;

    using BrireZo;

    using Mobius_USB_Interface;
    using TIME_STAMP_STRUCT = Mobius_USB_Interface.TIME_STAMP_STRUCT;
    using CommandType = Mobius_USB_Interface.CommandType;

    using AC_MiddleTierPublic;

    using DriverWrapper_Krakatoa;

    public partial class DataFilter : IDataFilter, IMobius, IAdditionalMobiusInterfaces {
        protected virtual bool UpdateFPGA(string firmwarePath, string fpgaPath, string optionPath) {
            bool status = true;
            status = UpdateFirmware(firmwarePath, false);
            if (!status) {
                return status;
            }
            // UpdateFirmware is called with updateStatus false, so the firmware step never reports
            // DoneSuccessfully by itself. Success is set only after the FPGA image and the option
            // block have both been sent.
            FileStream fpgaFile = new System.IO.FileStream(fpgaPath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            FileStream fpgaOptionFile = new System.IO.FileStream(optionPath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            //define msg size of data
            int msgDataSize = 4;
            //allocate inFileStream on the heap of size len bytes
            byte[] fpgaFileData = new byte[fpgaFile.Length];
            //allocate inFileStream on the heap of size len bytes
            byte[] fpgaOptionFileData = new byte[fpgaOptionFile.Length];
            // 4bytes for the checksum, one for each byte in the 32 bit checksum
            byte[] sendChecksumData = new byte[msgDataSize];

            uint checksum = 0;
            //assign to tmp for use in this function
            int tmpSetLen = (int)fpgaFile.Length;

            //////////////load FPGA image
            /////Get the checksum - Read file and compute the 32 bit checksum
            int cnt = 0;
            try {
                // The loop keeps reading until the whole file length has been consumed, because
                // one FileStream.Read call may return fewer bytes than requested.
                while (tmpSetLen > 0) {
                    int read = fpgaFile.Read(fpgaFileData, cnt, tmpSetLen);
                    if (read < 0) {
                        firmwareUpdateStatus = UpdateFirmwareStatus.DoneFailed;
                        throw new System.IO.EndOfStreamException();
                    }
                    tmpSetLen -= read;
                    cnt += read;
                }
            } catch (Exception) {
                status = false;
                firmwareUpdateStatus = UpdateFirmwareStatus.DoneFailed;
                fpgaFile.Close();
                fpgaOptionFile.Close();
                //Close the outputFileStream before returning.
                return false;
            }

            tmpSetLen = (int)fpgaOptionFile.Length;
            // The option block must be exactly 128 bytes long. Any other length fails the whole
            // update before anything is sent to the device.
            if (fpgaOptionFile.Length != 128) {
                firmwareUpdateStatus = UpdateFirmwareStatus.DoneFailed;
                fpgaFile.Close();
                fpgaOptionFile.Close();
                //Close the outputFileStream before returning.
                return false;
            }
            cnt = 0;
            try {
                while (tmpSetLen > 0) {
                    int read = fpgaOptionFile.Read(fpgaOptionFileData, cnt, tmpSetLen);
                    if (read < 0) {
                        firmwareUpdateStatus = UpdateFirmwareStatus.DoneFailed;
                        throw new System.IO.EndOfStreamException();
                    }
                    tmpSetLen -= read;
                    cnt += read;
                }
            } catch (Exception) {
                status = false;
                firmwareUpdateStatus = UpdateFirmwareStatus.DoneFailed;
                fpgaOptionFile.Close();
                fpgaFile.Close();
                //Close the outputFileStream before returning.
                return false;
            }

            // The checksum covers only the FPGA image, not the option block. The checksum message
            // is written before the image it describes.
            tmpSetLen = (int)fpgaFile.Length;
            checksum = this.adler32(ref fpgaFileData, tmpSetLen);
            //convert the 32 bit number to its byte components to send over the msg
            sendChecksumData[0] = (byte)(checksum & 0xFF);
            sendChecksumData[1] = (byte)((checksum >> 8) & 0xFF);
            sendChecksumData[2] = (byte)((checksum >> 16) & 0xFF);
            sendChecksumData[3] = (byte)((checksum >> NUM_PERIOD_BIT24) & 0xFF);

            msgDataSize = 4;
            //send the checksum msg
            WriteMsgData(CommandType.CONFIG, MessageType.ISR_SCRATCH_8_INT_CONFIG, ref sendChecksumData, ref msgDataSize);

            // The image is sent first and the option block second, each in a separate message.
            WriteMsgData(CommandType.CONFIG, MessageType.ISR_UPDATE_FPGA, ref fpgaFileData, ref tmpSetLen);
            tmpSetLen = (int)fpgaOptionFile.Length;
            WriteMsgData(CommandType.CONFIG, MessageType.ISR_UPDATE_FPGA_OPTIONS, ref fpgaOptionFileData, ref tmpSetLen);
            fpgaFile.Close();
            fpgaOptionFile.Close();
            firmwareUpdateStatus = UpdateFirmwareStatus.DoneSuccessfully;

            //if we made it this far then everything must have worked
            status = true;
            return status;
        }
        protected virtual bool UpdateFirmware(string pathName, bool updateStatus) {
            bool status = true;
            // The status is reset to Untouched at the start. It ends as DoneFailed on a read
            // error, and as DoneSuccessfully only when updateStatus is true.
            firmwareUpdateStatus = UpdateFirmwareStatus.Untouched;
            FileStream outputFile = new System.IO.FileStream(pathName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            //define msg size of data
            int msgDataSize = 4;
            //allocate inFileStream on the heap of size len bytes
            byte[] outputFileData = new byte[outputFile.Length];
            // 4bytes for the checksum, one for each byte in the 32 bit checksum
            byte[] sendChecksumData = new byte[msgDataSize];

            uint checksum = 0;
            //assign to tmp for use in this function
            int tmpSetLen = (int)outputFile.Length;


            //////////////load firmware .bin file
            /////Get the checksum - Read file and compute the 32 bit checksum
            int cnt = 0;
            try {
                while (tmpSetLen > 0) {
                    int read = outputFile.Read(outputFileData, cnt, tmpSetLen);
                    if (read < 0) {
                        firmwareUpdateStatus = UpdateFirmwareStatus.DoneFailed;
                        throw new System.IO.EndOfStreamException();
                    }
                    tmpSetLen -= read;
                    cnt += read;
                }
            } catch (Exception) {
                status = false;
                firmwareUpdateStatus = UpdateFirmwareStatus.DoneFailed;
                outputFile.Close();
                //Close the outputFileStream before returning.
                return false;
            }

            tmpSetLen = (int)outputFile.Length;
            // The checksum is computed over the full file length read above and is sent ahead of
            // the firmware image.
            checksum = this.adler32(ref outputFileData, tmpSetLen);
            //convert the 32 bit number to its byte components to send over the msg
            sendChecksumData[0] = (byte)(checksum & 0xFF);
            sendChecksumData[1] = (byte)((checksum >> 8) & 0xFF);
            sendChecksumData[2] = (byte)((checksum >> 16) & 0xFF);
            sendChecksumData[3] = (byte)((checksum >> NUM_PERIOD_BIT24) & 0xFF);

            //send the checksum msg
            WriteMsgData(CommandType.CONFIG, MessageType.ISR_SCRATCH_8_INT_CONFIG, ref sendChecksumData, ref msgDataSize);

            WriteMsgData(CommandType.CONFIG, MessageType.ISR_UPDATE_NIOS_FIRMWARE, ref outputFileData, ref tmpSetLen);
            outputFile.Close();
            if (updateStatus) {
                firmwareUpdateStatus = UpdateFirmwareStatus.DoneSuccessfully;
            }

            //if we made it this far then everything must have worked
            status = true;
            return status;
        }

        public AC_MiddleTierPublic.MTEnum.UpdateFirmwareStatus FirmwareUpgradeStatus {
            get {
                return firmwareUpdateStatus;
            }
            set {
                firmwareUpdateStatus = value;
            }
        }
        /// <summary>
        /// compute checksum
        /// </summary>
        /// <param name="data">bytes to compute checksum on.</param>
        /// <param name="len">number of bytes</param>
        /// <returns>32bit checksum</returns>
        public virtual UInt32 adler32(ref byte[] data, int len) {
            // Both sums are kept modulo 65521, the largest prime below 2^16. c2 goes in the upper
            // 16 bits and c1 in the lower 16 bits. For the single byte 0x61, c1 = 1 + 97 = 98 and
            // c2 = 98, giving 0x00620062. An empty input (len 0) gives 1.
            UInt32 c1 = 1;
            UInt32 c2 = 0;

            for (int c = 0; c < len; ++c) {
                c1 = (c1 + data[c]) % 65521;
                c2 = (c2 + c1) % 65521;
            }
            return ((c2 << 16) | c1);
        } // end adler32

        public virtual bool IsValidEEPROM() {
            return false;
        }
        public virtual bool UpdateEEPROM() {
            return false;
        }


        public virtual bool SetDelayPerPoint(bool delay_en, UInt32 delay_us) {
            bool status = false;
            int length = sizeof(UInt32);
            byte[] data = new byte[length];
            length = 1;
            if (delay_en) {
                data[0] = 1;
            } else {
                data[0] = 0;
            }
            return status;
        }
        /// <summary>
        /// Setting the trigger type is not supported on this hardware; the call always throws.
        /// </summary>
        /// <param name="trigTyp">the trigger type to set</param>
        /// <returns>never returns normally</returns>
        public virtual bool WriteTriggerType(byte trigTyp) {
            int length = sizeof(byte);
            byte[] data = new byte[length];
            data[0] = trigTyp;

            try {
                throw new System.Exception("No implementation in Krakatoa yet! : WriteTriggerType in the DataFilter");
            } catch (System.Exception) {
                throw;
            }
        }
        /// <summary>
        /// Setting the trigger edge type is not supported on this hardware.
        /// </summary>
        /// <param name="edgeType">the trigger edge to set</param>
        /// <returns>false always</returns>
        public virtual bool WriteTriggerEdgeType(byte edgeType) {
            bool status = false;

            int length = sizeof(byte);
            byte[] data = new byte[length];
            data[0] = edgeType;


            return status;
        }

        /// <summary>
        /// Setting the PXIe trigger line is not supported on this hardware.
        /// </summary>
        /// <param name="trigLine">the PXIe trigger line to use</param>
        /// <returns>false always</returns>
        public virtual bool WritePxieTriggerLine(byte trigLine) {
            bool status = false;

            int length = sizeof(byte);
            byte[] data = new byte[length];
            // Only the low three bits are kept, so the trigger line is always between 0 and 7. For
            // example, 9 becomes 1.
            data[0] = (byte)(trigLine & 0x7);


            return status;
        }
        protected virtual bool CallTrimExcess<t>(System.Collections.Generic.List<t> list) {
            bool status = false;
            // This returns true only when the list holds more than 3000 unused slots. Smaller
            // slack is left in place, which avoids reallocating after small shrinks.
            long capMinusSize = list.Capacity - list.Count;

            if (capMinusSize > 3000) {
                status = true;
            }
            return status;
        }
        protected virtual void ComputeNewFreqIndexListSize(int size, bool init) {
            // When growing, the existing entries are zeroed, but new zero entries are appended
            // only when init is true. With init false, the list stays shorter than size.
            int tmpSizeToSet = size;

            System.Collections.Generic.List<int> frequencyList = Channels[_ActiveChannel].freqIndexList;
            //if the new set length is larger than the Frequency List length 
            //expand the templist to the requested size then copy the old list 
            //to it.
            if (tmpSizeToSet > frequencyList.Count) {
                int incValue = tmpSizeToSet - frequencyList.Count;
                //if this is called from the UI thread while the DSP thread is 
                // updating the list then below is the only way that could work
                //to avoid exceptions.
                for (int i = 0; i < frequencyList.Count; ++i) {
                    frequencyList[i] = 0;
                }
                if (init) {
                    for (int i = 0; i < incValue; ++i) {
                        frequencyList.Add(0);
                    }
                }
            }
            //if the New value is smaller than the current value then we are to drop some 
            //elements to accomodate this value
            if (tmpSizeToSet < frequencyList.Count) {
                int incValue = frequencyList.Count - tmpSizeToSet;
                int i = tmpSizeToSet;

                //this call is safe since clear and RemoveRange are synced to the same thread so
                //no thread sync issue exist between the setting of the new size and the DSP thread
                //calling DSP functions to get the old size, this call just rearranges the internal
                //data of the list to ensure consistency but not mixing the new size with the old vector
                frequencyList.RemoveRange(i, incValue);

                if (init) {
                    for (int j = 0; j < frequencyList.Count; ++j) {
                        frequencyList[j] = 0;
                    }
                }
                //if the new for current size is less than the capacity then go ahead and call TrimExcess
                //since the Count in currentDataPoints has already been updated with the newList.Count value;
                //the allocated length is greater than the Count value.  This is just to free up un-used space since
                //currentDataPoints may have dropped in size

                if (CallTrimExcess<int>(frequencyList)) {
                    frequencyList.TrimExcess();
                    frequencyList.Capacity = frequencyList.Count;
                }
            }
        }
        /// <summary>
        /// Only the Frequency and Power sweep types select a list. Any other type leaves
        /// frequencyList null, and the Count access below then throws.
        /// </summary>
        protected virtual void ComputeNewIndexListSize(Mobius_USB_Interface.SweepType sweepType, int size, bool init) {
            int tmpSizeToSet = size;
            System.Collections.Generic.List<int> frequencyList = null;
            if (sweepType == Mobius_USB_Interface.SweepType.Frequency) {
                frequencyList = Channels[_ActiveChannel].freqIndexList;
            } else if (sweepType == Mobius_USB_Interface.SweepType.Power) {
                frequencyList = Channels[_ActiveChannel].powerIndexList;
            }
            //if the new set length is larger than the Frequency List length 
            //expand the templist to the requested size then copy the old list 
            //to it.
            if (tmpSizeToSet > frequencyList.Count) {
                int incValue = tmpSizeToSet - frequencyList.Count;
                //if this is called from the UI thread while the DSP thread is 
                // updating the list then below is the only way that could work
                //to avoid exceptions.
                for (int i = 0; i < frequencyList.Count; ++i) {
                    frequencyList[i] = 0;
                }
                if (init) {
                    for (int i = 0; i < incValue; ++i) {
                        frequencyList.Add(0);
                    }
                }
            }
            //if the New value is smaller than the current value then we are to drop some 
            //elements to accomodate this value
            if (tmpSizeToSet < frequencyList.Count) {
                int incValue = frequencyList.Count - tmpSizeToSet;
                int i = tmpSizeToSet;

                //this call is safe since clear and RemoveRange are synced to the same thread so
                //no thread sync issue exist between the setting of the new size and the DSP thread
                //calling DSP functions to get the old size, this call just rearranges the internal
                //data of the list to ensure consistency but not mixing the new size with the old vector
                frequencyList.RemoveRange(i, incValue);

                if (init) {
                    for (int j = 0; j < frequencyList.Count; ++j) {
                        frequencyList[j] = 0;
                    }
                }
                //if the new for current size is less than the capacity then go ahead and call TrimExcess
                //since the Count in currentDataPoints has already been updated with the newList.Count value;
                //the allocated length is greater than the listCount value.  This is just to free up un-used space since
                //currentDataPoints may have dropped in size

                if (CallTrimExcess<int>(frequencyList)) {
                    frequencyList.TrimExcess();
                    frequencyList.Capacity = frequencyList.Count;
                }
            }
        }
        /// <summary>
        /// This function copies the passed index data into the active channel's
        /// lists and sends the indices with SendFrequencyIndices.
        /// </summary>
        /// <param name="freqIndex">structure containing the indicies</param>
        /// <returns>true always</returns>
        public virtual bool InputFreqIndexList(FREQ_INDEX freqIndex) {
            // DataPoints sets the new length of the list. freqIndex.Index must hold at least that
            // many entries.
            int lengthToSet = (int)freqIndex.Attr.DataPoints;
            Channels[_ActiveChannel].frequencyList.Clear();
            //compute and set the newSize for the offset and current lists.
            ComputeNewIndexListSize(Mobius_USB_Interface.SweepType.Frequency, lengthToSet, true);

            for (int i = 0; i < lengthToSet; ++i) {
                // copy the new frequency step size
                Channels[_ActiveChannel].freqIndexList[i] = freqIndex.Index[i];
                Channels[_ActiveChannel].frequencyList.Add((double)freqIndex.Index[i]);
            }
            // Both the integer index list and the double copy in frequencyList are rebuilt before
            // the indices are sent to the device.
            SendFrequencyIndices(ref Channels[_ActiveChannel].freqIndexList);
            //frequency info got properly recorded
            return true;
        }

        protected virtual unsafe bool SendSelfTestRequest(ISelfTestConfig config, SelfTestType type) {
            bool status = false;
            SelfTestConfig KsTCfg = new SelfTestConfig();
            KsTCfg.st = new SelfTestStruct[120];
            int length = 1;
            // Forcing the status back to Ready ensures that the later Done report counts as a
            // change, so InformSelfTestPerformStatus raises its event.
            if (this.SelfTestPerformStatus != NIOSQueryStatus.Ready) {
                selfTestStatus = NIOSQueryStatus.Ready;
            }

            // A self-test type other than PowerUp, TriggeredShort or TriggeredExtended sends
            // nothing, and the method returns false.
            if (type == AC_MiddleTierPublic.MTEnum.SelfTestType.PowerUp)  {
                // Perform self-test at power-up.
                status = WriteMsgOnly(CommandType.QUERY, MessageType.ISR_POWERUP_SELFTEST);
            } else if ((type == AC_MiddleTierPublic.MTEnum.SelfTestType.TriggeredShort) ||
                (type == AC_MiddleTierPublic.MTEnum.SelfTestType.TriggeredExtended)) {
                //Realtime self-test mechanism
                status = WriteMsgOnly(CommandType.QUERY, MessageType.ISR_TRIGGER_SELFTEST);
            }

            if (status) {
                try {

                    // The reply holds 120 raw result records, followed by a 2-byte overall pass
                    // flag and a 2-byte test count.
                    int structSize = sizeof(SelfTestStruct) * KsTCfg.st.Length;
                    // Area for Actual test results + Overall Test Result + Total Tests Done
                    length = structSize + 4;
                    byte[] outputFileData = new byte[length];
                    lock (AccessLock) {
                        if (KrakatoaDriverWrapper.WD_Driver_Get_Data(aa, outputFileData, 0, ref length, 0)
                                != DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK) {
                            status = false;
                        } else {
                            status = true;
                        }
                    }
                    if (status) {
                        // The raw bytes are copied straight into the pinned array of structs, so
                        // the record layout must match the device byte for byte.
                        fixed (SelfTestStruct* pTmpInData = KsTCfg.st) {
                            byte* pData = (byte*)pTmpInData;
                            //copy into the structure
                            for (int pds = 0; pds < structSize; ++pds) {
                                *pData++ = outputFileData[pds];
                            }
                        }
                        // Both trailer fields are little-endian. For example, the bytes 01 00 05
                        // 00 give OverAllPass = 1 and TotalCurrentTest = 5.
                        KsTCfg.OverAllPass = (UInt16)(outputFileData[structSize] & 0xFF);
                        KsTCfg.OverAllPass += (UInt16)((outputFileData[structSize + 1] & 0xFF) << 8);
                        KsTCfg.TotalCurrentTest = (UInt16)(outputFileData[structSize + 2] & 0xFF);
                        KsTCfg.TotalCurrentTest += (UInt16)((outputFileData[structSize + 3] & 0xFF) << 8);
                        START_FUNCTION sf = START_FUNCTION.START_NONE;
                        if (type == AC_MiddleTierPublic.MTEnum.SelfTestType.PowerUp)  {
                            // Perform self-test at power-up.
                            sf = START_FUNCTION.START_POWERUP_SELFTEST;
                        } else if ((type == AC_MiddleTierPublic.MTEnum.SelfTestType.TriggeredShort) ||
                            (type == AC_MiddleTierPublic.MTEnum.SelfTestType.TriggeredExtended)) {
                            //Realtime self-test mechanism
                            sf = START_FUNCTION.START_TRIGGER_SELFTEST;
                        }

                        CalStatus calStatus = CalStatus.CalPass;
                        // The overall result is a pass only when the flag equals exactly 1. Any
                        // other value is a fail, and the same rule applies to each individual test
                        // below.
                        if (KsTCfg.OverAllPass != 1) {
                            calStatus = CalStatus.CalFail;
                        }
                        config.SelfTestsK.Clear();
                        // Only the first TotalCurrentTest records are used. A count above 120
                        // would index past the array.
                        for (int i = 0; i < KsTCfg.TotalCurrentTest; ++i) {
                            SelfTestStruct tmpSelfTest = KsTCfg.st[i];
                            CalStatus testStatus = CalStatus.CalPass;
                            if (tmpSelfTest.Pass != 1) {
                                testStatus = CalStatus.CalFail;
                            }
                            MTEnum.SelfTestNameEnumKrakatoa sdt = (MTEnum.SelfTestNameEnumKrakatoa)tmpSelfTest.SelfTestName;
                            double rkMin;
                            double rkMax;
                            double rkRet;
                            switch (sdt) {
                                // every one returns a float for now. If a bool is returned in the future 
                                //then change this switch to if statements instead to confirm the right value.
                                case MTEnum.SelfTestNameEnumKrakatoa.RFp_15p5p25dBm:
                                case MTEnum.SelfTestNameEnumKrakatoa.LO_15p5p25dBm:
                                case MTEnum.SelfTestNameEnumKrakatoa.Temperature_C:
                                case MTEnum.SelfTestNameEnumKrakatoa.BootStatus:
                                case MTEnum.SelfTestNameEnumKrakatoa.Latch_Test1:
                                case MTEnum.SelfTestNameEnumKrakatoa.Latch_Test2:
                                case MTEnum.SelfTestNameEnumKrakatoa.Latch_Test3:
                                case MTEnum.SelfTestNameEnumKrakatoa.Latch_Test4:
                                case MTEnum.SelfTestNameEnumKrakatoa.Acc_Temperature:
                                case MTEnum.SelfTestNameEnumKrakatoa.SRC1_Temperature_C:
                                case MTEnum.SelfTestNameEnumKrakatoa.SRC2_Temperature_C:
                                case MTEnum.SelfTestNameEnumKrakatoa.SLO_Temperature_C:
                                    // These values are scaled by 1/100. For example, a RetVal of
                                    // 2534 becomes 25.34.
                                    rkMin = ((float)tmpSelfTest.MinVal) / 100.0;
                                    rkMax = ((float)tmpSelfTest.MaxVal) / 100.0;
                                    rkRet = ((float)tmpSelfTest.RetVal) / 100.0;

                                    // save the temperature
                                    this.lastReadTemperature = (float)rkRet;

                                    break;

                                default:
                                    // Tests marked DataMultDD are scaled by 1/1000. For example,
                                    // 1500 becomes 1.5. All other tests are passed through
                                    // unscaled.
                                    if (DiagnosticConstants.SelfTestTerminatorKrakatoa[(int)sdt] == Terminator.TerminatorType.DataMultDD)  {
                                        rkMin = ((float)tmpSelfTest.MinVal) / 1000.0;
                                        rkMax = ((float)tmpSelfTest.MaxVal) / 1000.0;
                                        rkRet = ((float)tmpSelfTest.RetVal) / 1000.0;
                                    } else {
                                        rkMin = tmpSelfTest.MinVal;
                                        rkMax = tmpSelfTest.MaxVal;
                                        rkRet = tmpSelfTest.RetVal;
                                    }
                                    break;
                            }
                            SelfTestEventArgs args = new SelfTestEventArgs(sdt, testStatus, rkRet,
                                rkMax, rkMin);
                            // Add throws if the device reports the same test name twice.
                            config.SelfTestsK.Add(sdt, args);
                        }
                        // A revision mismatch between the boards turns the overall result into a
                        // fail, and the method returns false even though the data was read.
                        if (!DetermineFrequencyPlan(config.SelfTestsK)) {
                            ManagedEventLog.GetInstance().WriteErrorFromSource(ManagedEventLog.LogSources.Mobius,
                                "The Src1, Src2 and the LO boards don't all belong to one revision. Some are old and some are new!!");
                            calStatus = CalStatus.CalFail;
                            this.InformSelfTestPerformStatus(sf, NIOSQueryStatus.Done, calStatus);
                            KsTCfg.st = null;
                            return false;
                        }
                        KsTCfg.st = null;
                        this.InformSelfTestPerformStatus(sf, NIOSQueryStatus.Done, calStatus);
                    }
                } catch (Exception err) {
                    throw err;
                }
            }
            return status;
        }

        protected virtual bool DetermineFrequencyPlan(IDictionary<SelfTestNameEnumKrakatoa, SelfTestEventArgs> selfTests) {
            bool status = true;
            // A null dictionary returns true and leaves FrequencyPlanRevision unchanged.
            if (selfTests != null) {
                HardwareConfiguration.SrcBoardRevisonType src1 = HardwareConfiguration.SrcBoardRevisonType.Unassigned, lo = HardwareConfiguration.SrcBoardRevisonType.Unassigned;
                HardwareConfiguration.SrcBoardRevisonType src2 = HardwareConfiguration.SrcBoardRevisonType.Unassigned;
                foreach (KeyValuePair<SelfTestNameEnumKrakatoa, SelfTestEventArgs> cube in selfTests) {
                    if (cube.Value.TestNameKrakatoa == SelfTestNameEnumKrakatoa.SLO_PhaseDetectorFreq) {
                        // A value above 0.5, or exactly 0, means the new revision. Any value in
                        // (0, 0.5], or a negative value, means the old revision.
                        lo = (cube.Value.TstValue > 0.5 || cube.Value.TstValue == 0) ? HardwareConfiguration.SrcBoardRevisonType.NewPhaseDetectorFreq :
                            HardwareConfiguration.SrcBoardRevisonType.OldPhaseDetectorFreq;
                    } else if (cube.Value.TestNameKrakatoa == SelfTestNameEnumKrakatoa.SRC1_PhaseDetectorFreq) {
                        src1 = (cube.Value.TstValue > 0.5 || cube.Value.TstValue == 0) ? HardwareConfiguration.SrcBoardRevisonType.NewPhaseDetectorFreq :
                            HardwareConfiguration.SrcBoardRevisonType.OldPhaseDetectorFreq;
                    } else if (cube.Value.TestNameKrakatoa == SelfTestNameEnumKrakatoa.SRC2_PhaseDetectorFreq) {
                        src2 = (cube.Value.TstValue > 0.5 || cube.Value.TstValue == 0) ? HardwareConfiguration.SrcBoardRevisonType.NewPhaseDetectorFreq :
                            HardwareConfiguration.SrcBoardRevisonType.OldPhaseDetectorFreq;
                    }
                }
                // The plan is set only when all three boards agree. If a test is missing, that
                // board stays Unassigned, which counts as a mismatch.
                if ((src1 == lo) && (lo == src2) && (src2 == HardwareConfiguration.SrcBoardRevisonType.NewPhaseDetectorFreq)) {
                    FrequencyPlanRevision = HardwareConfiguration.SrcBoardRevisonType.NewPhaseDetectorFreq;
                } else if ((src1 == lo) && (lo == src2) && (src2 == HardwareConfiguration.SrcBoardRevisonType.OldPhaseDetectorFreq)) {
                    FrequencyPlanRevision = HardwareConfiguration.SrcBoardRevisonType.OldPhaseDetectorFreq;
                } else {
                    // On a mismatch the plan defaults to the new revision and the method reports
                    // false.
                    FrequencyPlanRevision = HardwareConfiguration.SrcBoardRevisonType.NewPhaseDetectorFreq;
                    status = false;
                }
            }
            return status;
        }

        protected void ConfigureSystemForSelfTest() {

            m_bInSelfTest = true;

            // Any sweep in progress is stopped before the self-test request is sent.
            if (this.IsSweeping) {
                ManagedEventLog.GetInstance().WriteErrorFromSource(ManagedEventLog.LogSources.Mobius, ": Had to stop prior to a self test, stop action did not go through");

                this.StopSweep();
            }
        }

        public virtual bool TriggerSelfTest(ISelfTestConfig config, SelfTestType type) {
            bool status = false;
            try {
                this.ConfigureSystemForSelfTest();

                status = SendSelfTestRequest(config, type);

                m_bInSelfTest = false;
            } catch (Exception) {
                throw;
            }
            return status;
        }
        
        public NIOSQueryStatus SelfTestPerformStatus {
            get {
                return selfTestStatus;
            }
            set {
                if (value != selfTestStatus) {
                    selfTestStatus = value;
                }
            }
        }
        protected virtual void InformSelfTestPerformStatus(START_FUNCTION type, NIOSQueryStatus status, CalStatus calStatus) {
            // The event fires only when the status actually changes. Repeating the same status is
            // silent.
            if (status != this.SelfTestPerformStatus) {
                this.SelfTestPerformStatus = status;
                if (ab != null) {
                    ab(this, new ThreeParamEventArgs<START_FUNCTION, NIOSQueryStatus, CalStatus>(type, status, calStatus));
                }
            }
        }
        public NIOSQueryStatus TimeBaseCalStatus {
            get {
                return timeBaseCalStatus;
            }
            set {
                if (value != timeBaseCalStatus) {
                    timeBaseCalStatus = value;
                }
            }
        }
        protected virtual void InformTimeBaseCalStatus(START_FUNCTION type, NIOSQueryStatus status, CalStatus calStatus) {
            // As with self-test, a repeated status raises no event. This is why each timebase
            // method sets Ready first.
            if (status != timeBaseCalStatus) {
                timeBaseCalStatus = status;
                if (ab != null) {
                    ab(this, new ThreeParamEventArgs<START_FUNCTION, NIOSQueryStatus, CalStatus>(type, status, calStatus));
                }
            }
        }
        protected virtual void InformCalStatus(START_FUNCTION type, NIOSQueryStatus status, CalStatus calStatus) {
            if (ab != null) {
                ab(this, new ThreeParamEventArgs<START_FUNCTION, NIOSQueryStatus, CalStatus>(type, status, calStatus));
            }
        }

        public virtual bool ChangeTimeBaseFrequency(double Frequency) {
            return false;
        }
        public virtual bool ChangeTimeBaseDac(ushort Dac) {
            bool status = false;
            // Resetting to Ready makes the closing Done report count as a change, so the event
            // always fires.
            this.timeBaseCalStatus = NIOSQueryStatus.Ready;

            int DataLength = sizeof(UInt16);
            byte[] myData = new byte[DataLength];


            // The DAC value is written low byte first. For example, 0x1234 is sent as 0x34 and
            // then 0x12.
            myData[0] = (byte)(Dac & 0xFF);
            myData[1] = (byte)((Dac >> 8) & 0xFF);

            lock (AccessLock) {
                status = USBWrite(hDevice, 254,/* DSP REG/RAM */Mobius_USB_Interface.RegRamType.CURRENT_TIME_BASE_DAC_0, ref myData, ref DataLength);

                // The execute command is sent only if the register write succeeded.
                if (status) {
                    try {
                        status = WriteMsgOnly(CommandType.EXEC, MessageType.ISR_CHANGE_TIME_BASE_DAC);
                    } catch (Exception) {
                        throw;
                    }
                }
                while (this.Busy()) ;
            }
            CalStatus calStatus = CalStatus.CalPass;
            if (!status) {
                calStatus = CalStatus.CalFail;
            }
            this.InformTimeBaseCalStatus(START_FUNCTION.START_MANUAL_10MHZ_CAL_STATE, NIOSQueryStatus.Done,
                calStatus);
            return status;
        }
        public virtual bool SaveCurrentTimeBaseDac() {
            bool status = false;

            this.timeBaseCalStatus = NIOSQueryStatus.Ready;
            // The time stamp is updated before the save command is issued.
            UpdateDateTimeStamp();
            int DataLength = sizeof(byte);
            lock (AccessLock) {
                try {
                    status = WriteMsgOnly(CommandType.CONFIG, MessageType.ISR_SAVE_CURRENT_TIME_BASE_DAC);

                } catch (Exception) {
                    throw;
                }
                while (this.Busy()) ;
            }
            // The save reports CalDone or CalSaveFail, not CalPass or CalFail.
            CalStatus calStatus = CalStatus.CalDone;
            if (!status) {
                calStatus = CalStatus.CalSaveFail;
            }
            this.InformTimeBaseCalStatus(START_FUNCTION.START_MANUAL_10MHZ_CAL_STATE, NIOSQueryStatus.Done, calStatus);
            return status;
        }
        public virtual bool RestoreTimeBaseDac(ref ushort Dac) {
            bool status = false;
            this.timeBaseCalStatus = NIOSQueryStatus.Ready;
            int DataLength = sizeof(ushort);
            byte[] myData = new byte[DataLength];

            lock (AccessLock) {
                // The wait flag is armed before the query is sent, so the completion check below
                // cannot miss the reply.
                SetWaitRegRamQueryMsg(true);
                try {
                    status = WriteMsgOnly(CommandType.QUERY, MessageType.ISR_RESTORE_TIME_BASE_DAC);
                } catch (Exception) {
                    throw;
                }
                while (IsWaitRegRamQueryMsgDone()) ;

                // The two DAC bytes are read separately, low first. For example, 0x34 followed by
                // 0x12 gives 0x1234. A failed read of either byte leaves Dac at 0 and status
                // false.
                if (USBRead(HDevice, Mobius_USB_Interface.RegRamType.CURRENT_TIME_BASE_DAC_0, ref myData, 1)) {
                    Dac = myData[0];
                    if (USBRead(HDevice, Mobius_USB_Interface.RegRamType.CURRENT_TIME_BASE_DAC_1, ref myData, 1)) {
                        Dac = (UInt16)(Dac + (myData[0] << 8));
                        status = true;
                    } else {
                        Dac = 0;
                        status = false;
                    }
                } else {
                    Dac = 0;
                    status = false;
                }
            }
            CalStatus calStatus = CalStatus.CalPass;
            if (!status) {
                calStatus = CalStatus.CalFail;
            }
            this.InformTimeBaseCalStatus(START_FUNCTION.START_MANUAL_10MHZ_CAL_STATE, NIOSQueryStatus.Done,
            calStatus);
            return status;
        }

        public virtual bool GetTimeBaseCalConfig(Device device, ref HWC_100MHZ_CAL_COEFF coeff) {
            throw new Exception("No implementation on Krakatoa 2p");
        }
        public virtual bool GetTimeBaseCalConfig(ref HWC_10MHZ_CAL_COEFF coeff) {
            TIME_BASE_CAL_CONFIG tcc = new TIME_BASE_CAL_CONFIG();
            tcc.time_stamp = new TIME_STAMP_STRUCT();
            try {
                throw new Exception("No implementation in Krakatoa yet! GetTimeBaseCalConfig in the DataFilter");
            } catch (System.Exception) {
                throw;
            }
        }

        public virtual unsafe bool GetTimeBaseCalConfig(ref HWC_100MHZ_CAL_COEFF coeff) {

            bool status = false;
            TIME_BASE_CAL_CONFIG tcc = new TIME_BASE_CAL_CONFIG();
            tcc.time_stamp = new TIME_STAMP_STRUCT();

            int length = 1;
            try {
                status = WriteMsgOnly(CommandType.QUERY, MessageType.ISR_NIOS_RETURN_TIME_BASE_CAL_CONFIG);
            } catch (Exception err) {
                ManagedEventLog.GetInstance().WriteErrorFromSource(ManagedEventLog.LogSources.Mobius,
                    err.Message + ": GetFlatPowerCalData in the DataFilter");
            }
            //allocate the receive buffer of size len bytes
            length = sizeof(TIME_BASE_CAL_CONFIG);
            // The receive buffer is sized to the configuration struct, so a short reply leaves the
            // remaining fields zero.
            byte[] outputFileData = new byte[length];
            lock (AccessLock) {
                if (KrakatoaDriverWrapper.WD_Driver_Get_Data(aa, outputFileData, 0, ref length, 0)
                        != DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK) {
                    status = false;
                } else {
                    status = true;
                }
            }
            if (status) {
                // The buffer is pinned so that PtrToStructure reads from a stable address. The
                // handle is freed once the fields have been copied.
                System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.Alloc(outputFileData, System.Runtime.InteropServices.GCHandleType.Pinned);
                System.IntPtr TmpDataPtr = handle.AddrOfPinnedObject();
                tcc = (TIME_BASE_CAL_CONFIG)System.Runtime.InteropServices.Marshal.PtrToStructure(TmpDataPtr, typeof(TIME_BASE_CAL_CONFIG));

                coeff.Checksum = tcc.Checksum;
                coeff.dac = tcc.DacNum;
                coeff.TemperatureSensor = tcc.TemperatureSensor;
                coeff.time_stamp.Date = tcc.time_stamp.Date;
                coeff.time_stamp.Hour = tcc.time_stamp.Hour;
                coeff.time_stamp.Minute = tcc.time_stamp.Minute;
                coeff.time_stamp.Month = tcc.time_stamp.Month;
                coeff.time_stamp.Second = tcc.time_stamp.Second;
                coeff.time_stamp.Year = tcc.time_stamp.Year;
                // The DAC number read here is cached in LastReadDacNum.
                this.LastReadDacNum = coeff.dac;
                handle.Free();
            }
            return status;
        }
    }
}
