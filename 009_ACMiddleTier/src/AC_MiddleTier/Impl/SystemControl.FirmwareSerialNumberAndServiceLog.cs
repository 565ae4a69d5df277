using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Text;
using System.Threading;
using AC_MiddleTier.Impl;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic.VNAException;
using AC_MiddleTier.Impl.ActionClass;
using CenterSpace.NMath.Core;

using BrireZo;

using System.IO;
using System.Globalization;

namespace AC_MiddleTier.Impl
{
    partial class SystemControl : MTSerializable, ISystemControl
    {
        #region Public member methods

        /// <summary>
        /// Common update firmware private method
        /// </summary>
        /// <param name="deviceId"> 1: Mobius1, other: Mobius2</param>
        /// <param name="firmwarePath">firmware path</param>
        /// <param name="fpgaPath">fpga path</param>
        /// <param name="optionPath">option path</param>
        /// <param name="type">firmware type</param>
        private void UpdateFirmwareImpl(uint deviceId, string firmwarePath, string fpgaPath, string optionPath, FirmwareType type)
        {
            #region Krakatoa

            // Krakatoa needs all three files to exist. The request only queues the update by
            // raising the DSPUpdateFirmware action flag. Any exception, including the missing-file
            // one thrown below, is logged here and passed on to the caller.
            if (m_ValleNor == ValleNor.KRAKATOA)
            {
                try
                {
                    if (File.Exists(firmwarePath) && File.Exists(fpgaPath) && File.Exists(optionPath))
                    {
                        if (mobius2 != null)
                        {
                            // UNKNOWN is the status that GetLastUpdateFirmwareStatus keeps polling
                            // on, so it has to be reset before the update is queued. If it were
                            // not, that call could return the result of an earlier update.
                            mobius2.FirmwareUpgradeStatus = UpdateFirmwareStatus.UNKNOWN;
                            
                            // If device id is 1(mobius1)
                            mobius2.DeviceForFirmwareUpdate = (deviceId == 1) ? Mobius_USB_Interface.Device.DEVICE_ONE : Mobius_USB_Interface.Device.DEVICE_TWO;
                            // When the external ports test set is off, the target is always forced
                            // to DEVICE_TWO, whatever deviceId was passed.
                            if (!Configuration.IsExternalPortsTestSetOn)
                            {
                                mobius2.DeviceForFirmwareUpdate = Mobius_USB_Interface.Device.DEVICE_TWO;
                                
                            }											               
                        }

                        // The list is rebuilt in firmware, fpga, option order each time. Whatever
                        // reads it later relies on that position.
                        firmwareUpdateFiles.Clear();
                        firmwareUpdateFiles.Add(firmwarePath);
                        firmwareUpdateFiles.Add(fpgaPath);
                        firmwareUpdateFiles.Add(optionPath);

                        this.FirmwareType = type;

                        ActionClass.ActionFlag.SetOn(ActionBitField.Flag.DSPUpdateFirmware);
                        ActionClass.SettingChanges();
                    }
                    else
                    {
                        // This exception is logged by the catch below and passed on to the caller.
                        throw new VNASystemException(ExceptionEnum.E_MT_FILE_DOES_NOT_EXIST, "File does not exist.", "Invalid File.");
                    }
                }
                catch (System.Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught in UpdateFPGA.", e);
                    throw;
                }
            }
            #endregion

            #region Vesuvius

            else if (m_ValleNor == ValleNor.HELIOS || m_ValleNor == ValleNor.BEAR)
            {

                // For Helios or Bear, an update of type VESUVIUS_LCM is queued even when
                // firmwarePath does not exist.
                try
                {
                    // Note: Only one update for the on board band pass filter at a time.
                    if (File.Exists(firmwarePath) || type == FirmwareType.VESUVIUS_LCM)
                    {
                        if (mobius2 != null)
                            mobius2.FirmwareUpgradeStatus = UpdateFirmwareStatus.UNKNOWN;

                        // With an empty path, firmwareUpdateFiles is left as it was, so whatever
                        // paths an earlier request stored are still in the list.
                        if (firmwarePath.Length > 0)
                        {
                            firmwareUpdateFiles.Clear();
                            firmwareUpdateFiles.Add(firmwarePath);
                        }

                        this.FirmwareType = type;

                        ActionClass.ActionFlag.SetOn(ActionBitField.Flag.DSPUpdateFirmware);
                        ActionClass.SettingChanges();
                    }
                    else
                    {
                        throw new VNASystemException(ExceptionEnum.E_MT_FILE_DOES_NOT_EXIST, "File does not exist.", "Invalid File.");
                    }
                }
                catch (System.Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught in UpdateNIOSFirmware.", e);
                    throw;
                }
            }
            #endregion

            // This runs on every path that does not throw, including models with no branch here.
            // The event therefore only means the request was handled, not that the firmware update
            // finished.
            SendFirmwareUpdateCompleteEvent();
        }

        /// <summary>
        /// Event-wrapper method for updateFirmware event
        /// </summary>
        public void SendFirmwareUpdateCompleteEvent()
        {
            // FirmwareUpdateComplete is read and then invoked. A handler removed on another thread between those two
            // steps can still be called.
            if (FirmwareUpdateComplete != null)
            {
                FirmwareUpdateComplete(this, new EventArgs());
            }
        }

        /// <summary>
        /// This method sets the firmware path and firmware type
        /// for Krakatoa system.
        /// This method will set the ActionBitField for
        /// DSPUpdate bit for Krakatoa.
        /// Also;
        /// This method will set the ActionBitField for
        /// DSPUpdateOnBoardDSPFirmware bit for Vesuvious.
        /// </summary>
        /// <param name="firmwarePath">firmware path</param>
        /// <param name="fpgaPath">fpga path</param>
        /// <param name="optionPath">option path</param>
        /// <param name="type">firmware type</param>
        public void UpdateFirmware(string firmwarePath, string fpgaPath, string optionPath, FirmwareType type)
        {
            // With the external ports test set on, this overload does nothing at all. Callers must
            // use the overload that takes a deviceId.
            if (!Configuration.IsExternalPortsTestSetOn)
            {
                // Passing deviceId 0 selects MOBIUS_TWO inside UpdateFirmwareImpl.
                UpdateFirmwareImpl(0, firmwarePath, fpgaPath, optionPath, type);
            }            
        }
        

        /// <summary>
        /// This method sets the firmware path and firmware type
        /// for Krakatoa system.
        /// This method will set the ActionBitField for
        /// DSPUpdate bit for Krakatoa.
        /// Also;
        /// This method will set the ActionBitField for
        /// DSPUpdateOnBoardDSPFirmware bit for Vesuvious.
        /// </summary>
        /// <param name="deviceId"> 1: Mobius1, other: Mobius2</param>
        /// <param name="firmwarePath">firmware path</param>
        /// <param name="fpgaPath">fpga path</param>
        /// <param name="optionPath">option path</param>
        /// <param name="type">firmware type</param>
        public void UpdateFirmware(uint deviceId, string firmwarePath, string fpgaPath, string optionPath, FirmwareType type)
        {
            UpdateFirmwareImpl(deviceId, firmwarePath, fpgaPath, optionPath, type);
        }

        /// <summary>
        /// This method sets the firmware path and firmware type
        /// for Vesuvius system.
        /// This method will set the ActionBitField for
        /// NIOSUpdate bit for Vesuvius.
        /// <param name="pathname" >firmware path</param>
        /// <param name="type" >FirmwareType</param>
        /// </summary>
        public void UpdateFirmware(string pathname, FirmwareType type)
        {
            // This overload stores a single path in NiosFPGAFirmwarePathname and leaves
            // firmwareUpdateFiles untouched. Other models are silently ignored.
            if ((m_ValleNor == ValleNor.HELIOS) ||
                (m_ValleNor == ValleNor.VESUVIUS)||
                (m_ValleNor == ValleNor.KRAKATOA)||
                (m_ValleNor == ValleNor.BEAR))
            {
                try
                {
                    if (File.Exists(pathname))
                    {
                        if (mobius2 != null)
                            mobius2.FirmwareUpgradeStatus = UpdateFirmwareStatus.UNKNOWN;

                        NiosFPGAFirmwarePathname = pathname;
                        FirmwareType = type;

                        ActionClass.ActionFlag.SetOn(ActionBitField.Flag.DSPUpdateFirmware);
                        ActionClass.SettingChanges();
                    }
                    else
                    {
                        throw new VNASystemException(ExceptionEnum.E_MT_FILE_DOES_NOT_EXIST, "File does not exist.", "Invalid File.");
                    }
                }
                catch (System.Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught in UpdateNIOSFirmware.", e);
                    throw;
                }
            }
        }

        /// <summary>
        /// This method returns this updateFirmwareStatus.
        /// This method calls the same method which is the servicer for the 
        /// UpdateFirmware CMD method.
        /// </summary>
        /// <returns></returns>
        public UpdateFirmwareStatus GetLastUpdateFirmwareStatus()
        {
            // SUCCESSFUL is the default result for models that are not listed and when mobius2 is
            // null.
            UpdateFirmwareStatus status = UpdateFirmwareStatus.SUCCESSFUL;

            // Check if in simulation mode.
            if (IsSimulationMode)
            {
                // If in simulation mode then simulate a wait for the update firmware action.
                // This delay is commonly found in the middle tier of parsers when a command is
                // sent to HW that requires some wait before it can be handled.
                System.Threading.Thread.Sleep(1200);
                // Simulation always reports success after a fixed 1.2 s delay.
                return UpdateFirmwareStatus.SUCCESSFUL;
            }

            if ((m_ValleNor == ValleNor.HELIOS) ||
                (m_ValleNor == ValleNor.VESUVIUS) ||
                (m_ValleNor == ValleNor.KRAKATOA) ||
                (m_ValleNor == ValleNor.BEAR))
            
            {
                if (mobius2 != null)
                {
                    status = mobius2.FirmwareUpgradeStatus;
                    // This loop has no timeout. It returns only once mobius2 moves the status away
                    // from UNKNOWN. Since the update methods set UNKNOWN, a queued update that
                    // never reports a result blocks the caller here.
                    while (status == UpdateFirmwareStatus.UNKNOWN)
                    {
                        System.Threading.Thread.Sleep(20);
                        status = mobius2.FirmwareUpgradeStatus;
                    }
                    return status;
                }
            }

            return status;
        }

        public long ConvertVersionStringToValue(string version)
        {
            long value = 0;
            bool err = false;

            // The conversion reports failure through err, not by throwing. Here that failure is
            // turned into an exception.
            value = HelperFunctions.ConvertVersionNum(version, ref err);

            if (err)
                throw new VNAArgumentException(ExceptionEnum.E_MT_BAD_PARAMETER, "Can not convert Version.", "Incompatible Version.");

            return value;
        }

        #region Serial number

        /// <summary>
        /// Utility method to convert a string serial number to a UInt32.
        /// </summary>
        /// <param name="val">string section of the serial number</param>
        /// <returns>UInt32 equivalent of serial number</returns>
        private UInt32 ConvertSerialStringToUint(string val)
        {
            UInt32 serialNum = 0;
            try
            {
                // The expected layout is 1 prefix character, then 2 year digits, 2 week digits and
                // 4 unit digits. For example, "A12340567" splits into "A", "12", "34" and "0567".
                if (val.Length < 9)
                    throw new VNAArgumentException(ExceptionEnum.E_MT_ALREADY_IN_LOCAL_MODE, "Minimum of 9 characters needed.", "Bad parameter.");

                List<string> strSerNums = new List<string>();
                strSerNums.Add(val.Substring(0, 1));
                strSerNums.Add(val.Substring(1, 2));
                strSerNums.Add(val.Substring(3, 2));
                strSerNums.Add(val.Substring(5, 4));

                // The prefix is the character code itself, shifted into bits 25 to 31. For 'A'
                // (65), that gives 65 << 25.
                UInt32 pre = Convert.ToUInt32(strSerNums[0][0]) << 25;

                //Check if there is any range checking needed
                if (strSerNums[0][0] > Math.Pow(2, 7))
                {
                    throw new VNAArgumentException(ExceptionEnum.E_MT_ALREADY_IN_LOCAL_MODE, "prefix larger than max allows.", "Bad parameter.");
                }
                UInt32 val32 = 0;
                // NumberStyles.Any allows signs, spaces and separators in the digit fields. A
                // field that does not parse throws FormatException or OverflowException.
                val32 = UInt32.Parse(strSerNums[1], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture);

                // The check is > 32, so 32 itself passes. 32 does not fit in 5 bits, and 32 << 20
                // spills into the prefix bits.
                if (val32 > Math.Pow(2, 5))
                {
                    throw new VNAArgumentException(ExceptionEnum.E_MT_ALREADY_IN_LOCAL_MODE, "Year larger than max allows.", "Bad parameter.");
                }
                // Year occupies bits 20 to 24. For year 12: 12 << 20 = 12582912.
                UInt32 year = val32 << 20;

                // The week is shifted before its range check, which allows up to 64. Values from
                // 64 upward overflow the 6-bit field into the year bits.
                val32 = UInt32.Parse(strSerNums[2], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture);
                UInt32 week = val32 << 14;
                // range
                if (val32 > Math.Pow(2, 6))
                {
                    throw new VNAArgumentException(ExceptionEnum.E_MT_ALREADY_IN_LOCAL_MODE, "Week larger than max allows.", "Bad parameter.");
                }

                val32 = UInt32.Parse(strSerNums[3], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture);
                
                // range
                if (val32 > Math.Pow(2, 14))
                {
                    throw new VNAArgumentException(ExceptionEnum.E_MT_ALREADY_IN_LOCAL_MODE, "unit larger than max allows.", "Bad parameter.");
                }

                UInt32 unit = val32;

                // pre = 7 bits, year = 5 bits, week = 6 bits, unit = 14 bits
                serialNum = pre + year + week + unit;
            }
            catch (Exception e)
            {
                throw e;
            }
            return serialNum;
        }

        /// <summary>
        /// Utility method to convert a string serial number to a UInt32.
        /// </summary>
        /// <param name="val">string section of the serial number</param>
        /// <returns>UInt32 equivalent of serial number</returns>
        private UInt32 ConvertSerialStringToUintMolly(string val)
        {
            UInt32 serialNum = 0;
            try
            {
                // The Molly layout has no prefix: 2 year digits, 2 week digits and 3 unit digits.
                // For example, "1234567" splits into "12", "34" and "567".
                if (val.Length < 7)
                    throw new VNAArgumentException(ExceptionEnum.E_MT_ALREADY_IN_LOCAL_MODE, "Minimum of 9 characters needed.", "Bad parameter.");

                List<string> strSerNums = new List<string>();
                strSerNums.Add(val.Substring(0, 2));
                strSerNums.Add(val.Substring(2, 2));
                strSerNums.Add(val.Substring(4, 3));

                UInt32 val32 = 0;
                val32 = UInt32.Parse(strSerNums[0], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture);

                if (val32 > Math.Pow(2, 5))
                {
                    throw new VNAArgumentException(ExceptionEnum.E_MT_ALREADY_IN_LOCAL_MODE, "Year larger than max allows.", "Bad parameter.");
                }
                UInt32 year = val32 << 20;

                val32 = UInt32.Parse(strSerNums[1], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture);
                UInt32 week = val32 << 14;
                // range
                if (val32 > Math.Pow(2, 6))
                {
                    throw new VNAArgumentException(ExceptionEnum.E_MT_ALREADY_IN_LOCAL_MODE, "Week larger than max allows.", "Bad parameter.");
                }

                val32 = UInt32.Parse(strSerNums[2], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture);

                // range
                if (val32 > Math.Pow(2, 14))
                {
                    throw new VNAArgumentException(ExceptionEnum.E_MT_ALREADY_IN_LOCAL_MODE, "unit larger than max allows.", "Bad parameter.");
                }

                UInt32 unit = val32;

                // year = 5 bits, week = 6 bits, unit = 14 bits
                serialNum = year + week + unit;
            }
            catch (Exception e)
            {
                throw e;
            }
            return serialNum;
        }
        /// <summary>
        /// This method will convert the uint serial number
        /// to a string serial number.
        /// </summary>
        /// <param name="num">uint serial number</param>
        /// <returns>serial number</returns>
        public string ConvertUintSerialNumToString(UInt32 num)
        {
            String serNum = "";
            // Simulation returns "NA" and never decodes num.
            if (IsSimulationMode)
            {
                serNum = "NA";
                return serNum;
            }
            try
            {
                UInt32 ser1;
                UInt32 ser2;
                UInt32 ser3;


                //The 14 least-significant bits of the serial number (bits 0-13) are for the unit number.
                UInt32 unitVal = (num & 16383);

                //The next 6 bits (bits 14-19) are for the week of manufacture.
                ser3 = ((num & 1032192) >> 14);

                //The next 5 bits (bits 20-24) are for the year of manufacture.
                ser2 = ((num & 32505856) >> 20);

                //Now use the left-over 7 bits (bits 25-31) for the prefix.
                ser1 = num >> 25;

                // The prefix bits become a character, the reverse of the string-to-number
                // conversion. The output order is prefix, year, week, unit. For example, 65<<25 +
                // 12<<20 + 34<<14 + 567 gives "A12340567".
                char prefix = Convert.ToChar(ser1);
                // "0000" pads to at least 4 digits. Unit values above 9999 produce 5 digits, so
                // the string no longer splits back into the same fields.
                string unitStr = (unitVal).ToString("0000");
                string weekStr = (ser3).ToString("00");
                string yrStr = (ser2).ToString("00");
                serNum = prefix + yrStr + weekStr + unitStr;
            }
            catch (Exception e)
            {
                throw e;
            }
            return serNum;
        }

        /// <summary>
        /// This method will convert the uint serial number
        /// to a string serial number.
        /// </summary>
        /// <param name="num">uint serial number</param>
        /// <returns>serial number</returns>
        private string ConvertUintSerialNumToStringMolly(UInt32 num)
        {
            String serNum = "";
            if (IsSimulationMode)
            {
                serNum = "NA";
                return serNum;
            }
            try
            {
                UInt32 ser1;
                UInt32 ser2;


                //The 14 least-significant bits of the serial number (bits 0-13) are for the unit number.
                UInt32 unitVal = (num & 16383);

                //The next 6 bits (bits 14-19) are for the week of manufacture.
                ser2 = ((num & 1032192) >> 14);

                //The next 5 bits (bits 20-24) are for the year of manufacture.
                ser1 = ((num & 32505856) >> 20);

                // The unit is padded to 3 digits, matching the 3-character unit field of the Molly
                // string form.
                string unitStr = (unitVal).ToString("000");
                string weekStr = (ser2).ToString("00");
                string yrStr = (ser1).ToString("00");
                serNum = yrStr + weekStr + unitStr;
            }
            catch (Exception e)
            {
                throw e;
            }
            return serNum;
        }

        /// <summary>
        /// This method sets the serial num for KRAKATOA.
        /// If the num is 0 it will be ignored.
        /// The num that gets set here is the UInt32 equivalent val of the string idn.
        /// </summary>
        /// <param name="num">serial number of K2 or M1</param>        
        /// <param name="numMolly">serial number of K2Molly</param>
        /// <param name="slotNum">not used</param>
        ///
        /// FlatModel : This method is called when there is a change in the Serial number
        /// The delegate send a eventarg of UInt32 value for deviceId, thats why the cast
        /// to uint
        /// ** MT starts after firmware sends serial number through coeff**
        public void SetSystemControlSerialNumber(uint deviceId, uint num, uint numMolly, uint slotNum)
        {
            // This is the Krakatoa path. Device 1 updates serialNum and SerialNum, device 2
            // updates serialNumK2 and SerialNumK2. Without the external test set, every number
            // goes to serialNum.
            if (m_ValleNor  == ValleNor.KRAKATOA)
            {
                // Procceed only if there is a change in serial Num
                if (num != 0 && ((num != this.serialNum) || (num != serialNumK2)))
                {
                    try
                    {
                        try
                        {
                            if (!Configuration.IsExternalPortsTestSetOn)
                            {
                                this.serialNum = num;
                                systemConfiguration.SerialNum = ConvertUintSerialNumToString(num);
                            }
                            else
                            {
                                if (deviceId == (uint)MTEnum.MobiusIndex.MOBIUS_ONE)
                                {
                                    this.serialNum = num;
                                    systemConfiguration.SerialNum = ConvertUintSerialNumToString(num);
                                }
                                else if (deviceId == (uint)MTEnum.MobiusIndex.MOBIUS_TWO)
                                {
                                    this.serialNumK2 = num;
                                    systemConfiguration.SerialNumK2 = ConvertUintSerialNumToString(num);
                                }
                            }
                            // The Molly number is stored on every pass, whichever device sent the
                            // event.
                            this.serialNumMolly = numMolly;
                            systemConfiguration.SerialNumMolly = ConvertUintSerialNumToStringMolly(numMolly);
                        }
                        catch (Exception e)
                        {
                            // A failed conversion marks both M1 and M2 strings as "Not Set", even
                            // when only one device was being set.
                            systemConfiguration.SerialNum = systemConfiguration.SerialNumK2 ="Not Set";
                        }
                    }
                    finally
                    {
                        // This runs even after a failure. M2 shows the raw numeric serialNumK2,
                        // not its string form.
                        Identifier = "SerialNum(s): M1: " + systemConfiguration.SerialNum + "M2: "+ serialNumK2;
                    }
                }
            }
        }

        /// <summary>
        /// This method sets the serial number for Vesuvius.
        /// If the num is 0 it will be ignored.
        /// The num that gets set here is the UInt32 equivalent val of the string idn.
        /// </summary>
        /// <param name="num">serial number</param>        
        /// <param name="numMolly">serial number</param>        
        /// <param name="slotNum">not used</param>
        public void SetSystemControlSerialNumber(uint num, uint numMolly, uint slotNum)
        {
            // This overload covers Vesuvius and Krakatoa. Zero, or a num equal to the stored one,
            // leaves everything unchanged, including the Molly number.
            if ((m_ValleNor == ValleNor.VESUVIUS) || 
                (m_ValleNor == ValleNor.KRAKATOA))
            {
                // Procceed only if there is a change in serial Num
                if (num != 0 && num != serialNum)
                {
                    // The raw numbers are stored before conversion, so they stay set even if the
                    // string form falls back to "Not Set".
                    this.serialNum = num;
                    this.serialNumMolly = numMolly;
                    try
                    {
                        try
                        {
                            systemConfiguration.SerialNum = ConvertUintSerialNumToString(num);
                            systemConfiguration.SerialNumMolly = ConvertUintSerialNumToStringMolly(numMolly);
                        }
                        catch (Exception e)
                        {
                            systemConfiguration.SerialNum = "Not Set";
                        }
                    }
                    finally
                    {   
                        Identifier = "SerialNum: " + systemConfiguration.SerialNum;
                    }
                }
            }
        }

        #endregion Serial number

        /// <summary>
        /// This method clears the value of the service log.
        /// </summary>
        public void ClearServiceLog()
        {
            MtELWrapper.ClearServiceLog();
        }

        /// <summary>
        /// This method returns the number of errors in the service log.
        /// </summary>
        /// <returns>Number of errors</returns>
        public UInt32 GetErrorCountFromServiceLog()
        {
            int errCount = 0;

            // Order event log.
            ManagedServiceLog.GetInstance().SuspendLog();
            EventLog eventLog = ManagedServiceLog.GetInstance().OrderManagedServiceLog("MiddleTier");

            // Find count all errors.
            foreach (EventLogEntry entry in eventLog.Entries)
            {
                // Increment errCount if the entry is an error.
                // This will not include warnings and information.
                if (entry.EntryType == EventLogEntryType.Error)
                    ++errCount;
            }

            ManagedServiceLog.GetInstance().RestoreLog();

            return (UInt32)errCount;
        }

        /// <summary>
        /// This method saves the message in service log to the specified file.
        /// </summary>
        /// <param name="path">path to event log</param>
        public void SaveServiceLogToFile(string path)
        {
            DateTime logTime;
            // newRow and its ToCharArray result are not used by the export below.
            string newRow = "\n.";
            newRow.ToCharArray();
            string event_row = "";
            bool errFlag = false;

            // Open event log 
            EventLog eventLog = ManagedServiceLog.GetInstance().OrderManagedServiceLog("MiddleTier");
            // The header time uses the "G" format of the current culture. Entry times below use
            // the same format.
            string backupHeaderStr = DateTime.Now.ToString("G");
            string backupName = path;

            FileStream backupFile = null;
            StreamWriter backupWriter = null;

            // The log is suspended before the file is opened. RestoreLog runs even if creating or
            // writing the file fails.
            ManagedServiceLog.GetInstance().SuspendLog();
            try
            {

            // Open file
            backupFile = new FileStream(backupName, FileMode.Create, FileAccess.Write);
            if (backupFile != null)
            {
                backupWriter = new StreamWriter(backupFile, Encoding.ASCII);
                if (backupWriter != null)
                {
                    // Write file header.
                    backupWriter.WriteLine(backupHeaderStr);
                    backupWriter.WriteLine("MODEL: " + this.Configuration.ModelType.ToString());
                    backupWriter.WriteLine("SOFTWARE VER: " + this.Configuration.VersionNumber + "  SER NUM: " + this.Configuration.SerialNum);
                    backupWriter.WriteLine();

                    // Write entries to file.
                    errFlag = false;
                    foreach (EventLogEntry entry in eventLog.Entries)
                    {
                        logTime = entry.TimeWritten;
                        event_row = logTime.ToString("G") + "  ";

                        // Write entry to file.
                        backupWriter.WriteLine(event_row + entry.Message);
                        // Despite its name, errFlag is set for every entry of any type. "No
                        // Errors" is written only when the log is empty.
                        errFlag = true;
                    }
                    if (!errFlag)
                        backupWriter.WriteLine("No Errors");

                    // Closing the writer also closes backupFile. It is closed here, not only in the
                    // finally, so a failing final flush still lets the finally restore the log.
                    backupWriter.Close();
                }
            }
            }
            finally
            {
                if (backupWriter != null)
                    backupWriter.Dispose();
                if (backupFile != null)
                    backupFile.Dispose();
                ManagedServiceLog.GetInstance().RestoreLog();
            }
        }

        /// <summary>
        /// This field is static, so it is shared by every SystemControl instance and initialised
        /// once per process.
        /// </summary>
        private static DateTime TimeofLastTemperatureRead = DateTime.Now;

        public static object CommonAccessLock = new object();

        /// <summary>
        /// This returns null for every model except Vesuvius and Krakatoa.
        /// </summary>
        public ITimeStamp FirstUseTimeStamp
        {
            get
            {
                ITimeStamp ts = null;
                if (m_ValleNor == ValleNor.VESUVIUS)
                    ts = ((VesuviusCal)Diagnostics.HardwareCal.VesuviusCal).FirstUseTimeStamp;
                else if (m_ValleNor == ValleNor.KRAKATOA)
                    ts = ((KrakatoaCal)Diagnostics.HardwareCal.KrakatoaCal).FirstUseTimeStamp;
                else
                    ts = null;
                return ts;
            }
        }

        internal ITimeStamp FirstUseTimeStampToSet
        {
            get
            {
                ITimeStamp ts = null;
                if (m_ValleNor == ValleNor.VESUVIUS)
                    ts = ((VesuviusCal)Diagnostics.HardwareCal.VesuviusCal).FirstUseTimeStampToSet;
                else if (m_ValleNor == ValleNor.KRAKATOA)
                    ts = ((KrakatoaCal)Diagnostics.HardwareCal.KrakatoaCal).FirstUseTimeStampToSet;
                else
                    ts = null;
                return ts;
            }            
        }

        /// <summary>
        /// The time stamp is stored in the hardware cal, then the DspSetGetFirstUseTimeStamp flag
        /// is raised on Ch1Action so the value is acted on. Any other model throws.
        /// </summary>
        public void SetFirstUseTimeStamp(ITimeStamp tS)
        {
            if (m_ValleNor == ValleNor.VESUVIUS)
            {
                ((VesuviusCal)Diagnostics.HardwareCal.VesuviusCal).SetFirstUseTimeStamp(tS);
                Ch1Action.ActionFlag.SetOn(ActionBitField.Flag.DspSetGetFirstUseTimeStamp);
            }
            else if (m_ValleNor == ValleNor.KRAKATOA)
            {
                ((KrakatoaCal)Diagnostics.HardwareCal.KrakatoaCal).SetFirstUseTimeStamp(tS);
                Ch1Action.ActionFlag.SetOn(ActionBitField.Flag.DspSetGetFirstUseTimeStamp);
            }
            else
                throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Factory method.
        /// </summary>
        /// <returns>new interface object</returns>
        public ITimeStamp GetTimeStampStruct()
        {
            // Each call returns a new instance. The overload below builds one from st.
            ITimeStamp newStruct = new TimeStamp();
            return newStruct;
        }

        /// <summary>
        /// Factory method.
        /// </summary>
        /// <returns>new interface object</returns>
        public ITimeStamp GetTimeStampStruct(ITimeStamp st)
        {
            ITimeStamp newStruct = new TimeStamp(st);
            return newStruct;
        }

        static bool isPresetPending = false;
        static bool mbIsPresetCalled = false;
        /// <summary>
        /// These flags are static, so they are shared across instances. parsingLckErrors is not
        /// thread-safe: it is checked and then set without a lock.
        /// </summary>
        static bool parsingLckErrors = false;

        /// <summary>
        /// Event Handler for Lock Errors
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mobius2_LockErrorEvent4p(object sender, TwoParamEventArgs<IVesuviusLockedError, UInt32> e)
        {
            // A lock-error event that arrives while another is still being parsed is dropped, not
            // queued.
            if (!parsingLckErrors)
            {
                parsingLckErrors = true;
                try
                {
                if (e.Arg1.IsAnyError)
                {
                    if (m_ValleNor == ValleNor.KRAKATOA)
                        krakatoaLockErrorBit.Mask |= e.Arg1.LockFailStatus;

                    string errMsg = e.Arg1.Message;
                    // Lock errors are reported only once the frequency list is ready. Otherwise
                    // the event is ignored apart from the mask update above.
                    if (ChannelCollection.ActiveChannel.CurrentApplication.AppAccessPoint.FrequencySweep.FreqListReady == true)
                    {
                        // PointNumber must index FreqListDisplay. A point past the end is logged
                        // and dropped, and the finally block below resets the guard flag.
                        if (ChannelCollection.ActiveChannel.CurrentApplication.AppAccessPoint.FrequencySweep.FreqListDisplay.Count <= e.Arg1.PointNumber)
                        {
                            MtELWrapper.WriteErrorToEventLog("Lock error occured, frequency list size in the MT is different from that of the frequency list being processed in the NIOS");
                            return;
                        }

                        double freq = ChannelCollection.ActiveChannel.CurrentApplication.AppAccessPoint.FrequencySweep.FreqListDisplay[(int)e.Arg1.PointNumber];
                        // The reported power is always taken from the first port's source power.
                        float pwr = ChannelCollection.ActiveChannel.CurrentApplication.LinearFrequencySweep.PortPowerCollection[(PortNumberEnum)0].SourcePower;
                        float temp = 0;
                        if (mobius2 != null)
                            temp = mobius2.LastReadTemperature;

                        // KRAKATOA
                        if (m_ValleNor == ValleNor.KRAKATOA)
                        {
                            lockErrHandlerKrakatoa.ParseLockErrors(e.Arg2, e.Arg1, freq, pwr, temp, Identifier);
                        }

                        if (LockErrEvent != null)
                        {
                            // Arg2 of 0 is labelled M2 and any other value M1. For example, Arg2 =
                            // 0 gives "M2-" followed by the message.
                            int instrumentindex = (e.Arg2==0)?2:1;
                            errMsg = "M"+instrumentindex.ToString() +"-"+errMsg;
                            LockErrEvent(this, new OneParamEventArg<string>(errMsg));
                        }
                    }
                }
                }
                finally
                {
                    parsingLckErrors = false;
                }
            }
        }

        #region Nested Types
        public struct FrequencyRange
        {
            public FrequencyRange(double maxmin, double preset2p, double preset4p)
            {
                MaxMin = maxmin;
                PresetFreq2P = preset2p;
                PresetFreq4P = preset4p;
            }
            /// <summary>
            /// A single frequency fills all three fields.
            /// </summary>
            public FrequencyRange(double freq)
            {
                MaxMin = freq;
                PresetFreq2P = freq;
                PresetFreq4P = freq;
            }
            public double MaxMin;
            public double PresetFreq2P;
            public double PresetFreq4P;
        }
        public enum SweepingPortPair
        {
            ONETHREE = 0,
            TWOFOUR = 1,
            UnAssigned = 2
        }
        #endregion

        #endregion
    }
}
