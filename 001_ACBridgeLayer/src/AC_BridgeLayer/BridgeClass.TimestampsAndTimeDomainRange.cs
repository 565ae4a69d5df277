/*
 * Implements C API entry points that reach into the middle tier: hardware calibration and
 * first-use timestamps, the COM port name, the trigger-ready flag, and time-domain settings for
 * each trace. Each public method follows the same pattern. It validates the session (and, where
 * needed, the product or the trace), then reads or writes middle-tier state, and turns any
 * exception into a uint error code through HandleException. Values go back through ref parameters,
 * and the return value is only the status. Setters call SendCommit on the session after they
 * change state. The time-domain range methods convert between distance and time using the
 * reference plane's dielectric value, but only when the trace's display unit is Distance.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using CenterSpace.NMath.Core;
using Microsoft.VisualBasic;
using AC_MiddleTier;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.VNAException;
using AC_MiddleTierPublic.Utilities;
using System.Timers;

namespace AC_BridgeLayer
{
  /// <summary>
  /// This class contains all calls needed in the C API but interfaces into the
  /// C# middle tier code.  The code follows the porting rules as much as possible,
  /// although some differences in error codes have been made due to the tightly
  /// coupled middle tier code.
  /// </summary>
  public partial class BridgeClass : IBridgeClass
  {
    #region HardwareCalTimestamp

    /// <summary>Retrieve the day of the month the hardware was calibrated. </summary>
    public uint GetHardwareCalDay(
      uint sessionId,
      ref uint day)
    {
      // The status starts as success and is overwritten by the validation result or by the
      // exception handler, so the caller always gets exactly one code.
      uint errVal = Error.Noerr;

      try
      {
        // Unlike the first-use getters, no product check is made here, so any valid session reads
        // the hardware calibration timestamp.
        errVal = ValidateSession(sessionId);
        if (errVal == Error.Noerr)
          day = GetHardwareCalTimestamp(SessionList[sessionId]).Date;
      }
      catch (Exception ex)
      {
        // Any failure while reading the timestamp is mapped to an error code here, and day is left
        // as the caller passed it in.
        errVal = HandleException(ex);
      }

      // On an invalid session, day is never written and the validation error is returned as is.
      return errVal;
    }

    /// <summary>Retrieve the hour the hardware was calibrated. </summary>
    public uint GetHardwareCalHour(
      uint sessionId,
      ref uint hour)
    {
      uint errVal = Error.Noerr;

      try
      {
        errVal = ValidateSession(sessionId);
        // The Hour field of the same calibration timestamp is read, so these per-field getters
        // each fetch the timestamp separately.
        if (errVal == Error.Noerr)
          hour = GetHardwareCalTimestamp(SessionList[sessionId]).Hour;
      }
      catch (Exception ex)
      {
        errVal = HandleException(ex);
      }

      return errVal;
    }

    /// <summary>Retrieve the minute the hardware was calibrated. </summary>
    public uint GetHardwareCalMinute(
      uint sessionId,
      ref uint minute)
    {
      uint errVal = Error.Noerr;

      try
      {
        errVal = ValidateSession(sessionId);
        // Minute comes from a fresh GetHardwareCalTimestamp call, like the other per-field
        // getters.
        if (errVal == Error.Noerr)
          minute = GetHardwareCalTimestamp(SessionList[sessionId]).Minute;
      }
      catch (Exception ex)
      {
        errVal = HandleException(ex);
      }

      return errVal;
    }

    /// <summary>Retrieve the second the hardware was calibrated. </summary>
    public uint GetHardwareCalSecond(
      uint sessionId,
      ref uint second)
    {
      uint errVal = Error.Noerr;

      try
      {
        errVal = ValidateSession(sessionId);
        // Second comes from the calibration timestamp, read again for this call.
        if (errVal == Error.Noerr)
          second = GetHardwareCalTimestamp(SessionList[sessionId]).Second;
      }
      catch (Exception ex)
      {
        errVal = HandleException(ex);
      }

      return errVal;
    }

    /// <summary>Retrieve the hardware calibration temperature. </summary>
    public uint GetHardwareCalTemperatureInCelcius(
      uint sessionId,
      ref Single temp)
    {
      uint errVal = Error.Noerr;
      // ValidateSession fills product through its out parameter, so this initial value only
      // matters if the call throws before setting it.
      NIVNAProduct product = NIVNAProduct.Unassigned;

      try
      {
        errVal = ValidateSession(sessionId, out product);

        if (errVal == Error.Noerr)
        {
          // The stored temperature is read only for a Krakatoa product; for any other product temp
          // keeps the value the caller passed in.
          if (product == NIVNAProduct.Krakatoa)
            temp = GetHardwareCalTimestamp(SessionList[sessionId]).Temperature;

          // The stored value is scaled down by 100, so a raw 2350 comes back as 23.5.
          temp = temp / 100.0f;
        }
      }
      catch (Exception ex)
      {
        errVal = HandleException(ex);
      }

      return errVal;
    }

    #endregion

    #region COM Port Methods

    /// <summary>
    /// Stores a serial port name for the session's calibrator after checking that the string is
    /// usable and that the operating system currently lists that port.
    /// </summary>
    public uint SetComPort(
      uint sessionId,
      string comPort)
    {
      uint errVal = Error.Noerr;
      try
      {
        // isValidString checks the string for this session; its InvalidStringNoBuf result is
        // reported to the caller as InvalidStringBuff instead.
        errVal = isValidString(comPort, sessionId);
        if (errVal == Error.Noerr)
        {
          // The list of ports comes from the serial port names the system reports at the moment of
          // the call, so a port that is unplugged later is not detected here.
          string[] portNames = System.IO.Ports.SerialPort.GetPortNames();
          bool foundPort = false;
          foreach ( var pname in portNames )
          {
            // string.Compare with two arguments is case-sensitive, so "COM3" and "com3" do not
            // match and the name is rejected.
            if ( string.Compare(pname, comPort) == 0)
            {
              foundPort = true;
              break;
            }
          }

          // A matching port is not enough on its own: at least one Krakatoa device must be
          // counted, or the same invalid-string exception is thrown and mapped to an error code
          // below.
          if (foundPort && numKrakatoaDevices > 0)
            SessionList[sessionId].TRApp.RFCalibrator.ACParams.ACComPortName = comPort;
          else
            throw new VNAArgumentException(ExceptionEnum.InvalidStringVariable, "String entered in invalid or not available.", "Not Available");
        }
        else if (errVal == Error.InvalidStringNoBuf)
          errVal = Error.InvalidStringBuff;
      }
      catch (Exception ex)
      {
        // This covers both the thrown VNAArgumentException for an unknown port and any failure
        // while writing the calibrator parameters.
        errVal = HandleException(ex);
      }
      return errVal;
    }

    /// <summary>Obtain the COM port. </summary>
    public uint GetComPort(
      uint sessionId,
      ref string comPort)
    {
      // The COM port is only read back for Krakatoa sessions; other products return success with
      // comPort unchanged.
      uint errVal = Error.Noerr;
      NIVNAProduct product = NIVNAProduct.Unassigned;

      try
      {
        errVal = ValidateSession(sessionId, out product);

        // Both conditions must hold, so a valid non-Krakatoa session returns success without
        // touching comPort.
        if (errVal == Error.Noerr && product == NIVNAProduct.Krakatoa)
        {
          comPort = SessionList[sessionId].TRApp.RFCalibrator.ACParams.ACComPortName;
        }
      }
      catch (Exception ex)
      {
        errVal = HandleException(ex);
      }

      return errVal;
    }

    #endregion

    #region First Use TimeStamp Methods

    /// <summary>Obtain the year of first device use. </summary>
    public uint GetFirstUseYear(
      uint sessionId,
      ref uint year)
    {
      // Each first-use getter returns success without writing its output when the session is valid
      // but the product is not Krakatoa.
      uint errVal = Error.Noerr;
      NIVNAProduct product = NIVNAProduct.Unassigned;

      try
      {
        errVal = ValidateSession(sessionId, out product);

        // The year is taken from the first-use timestamp held by SystemControl.
        if (errVal == Error.Noerr && product == NIVNAProduct.Krakatoa)
        {
          year = SessionList[sessionId].SystemControl.FirstUseTimeStamp.Year;
        }
      }
      catch (Exception ex)
      {
        errVal = HandleException(ex);
      }

      return errVal;
    }

    /// <summary>Obtain the month of first device use. </summary>
    public uint GetFirstUseMonth(
      uint sessionId,
      ref uint month)
    {
      uint errVal = Error.Noerr;
      NIVNAProduct product = NIVNAProduct.Unassigned;

      try
      {
        errVal = ValidateSession(sessionId, out product);

        if (errVal == Error.Noerr && product == NIVNAProduct.Krakatoa)
        {
          // Month is read from the same first-use timestamp as the other getters in this group.
          month = SessionList[sessionId].SystemControl.FirstUseTimeStamp.Month;
        }
      }
      catch (Exception ex)
      {
        errVal = HandleException(ex);
      }

      return errVal;
    }

    /// <summary>Obtain the day of first device use. </summary>
    public uint GetFirstUseDay(
      uint sessionId,
      ref uint day)
    {
      uint errVal = Error.Noerr;
      NIVNAProduct product = NIVNAProduct.Unassigned;

      try
      {
        errVal = ValidateSession(sessionId, out product);

        if (errVal == Error.Noerr && product == NIVNAProduct.Krakatoa)
        {
          // The day of the month is held in the timestamp's Date property, which is why Date is
          // read here rather than a Day member.
          day = SessionList[sessionId].SystemControl.FirstUseTimeStamp.Date;
        }
      }
      catch (Exception ex)
      {
        errVal = HandleException(ex);
      }

      return errVal;
    }

    /// <summary>Obtain the hour of first device use. </summary>
    public uint GetFirstUseHour(
      uint sessionId,
      ref uint hour)
    {
      uint errVal = Error.Noerr;
      NIVNAProduct product = NIVNAProduct.Unassigned;

      try
      {
        errVal = ValidateSession(sessionId, out product);

        if (errVal == Error.Noerr && product == NIVNAProduct.Krakatoa)
        {
          // Hour is read from the first-use timestamp, only for Krakatoa sessions.
          hour = SessionList[sessionId].SystemControl.FirstUseTimeStamp.Hour;
        }
      }
      catch (Exception ex)
      {
        errVal = HandleException(ex);
      }

      return errVal;
    }

    /// <summary>Obtain the minute of first device use. </summary>
    public uint GetFirstUseMinute(
      uint sessionId,
      ref uint minute)
    {
      uint errVal = Error.Noerr;
      NIVNAProduct product = NIVNAProduct.Unassigned;

      try
      {
        errVal = ValidateSession(sessionId, out product);

        if (errVal == Error.Noerr && product == NIVNAProduct.Krakatoa)
        {
          // Minute is read from the first-use timestamp, only for Krakatoa sessions.
          minute = SessionList[sessionId].SystemControl.FirstUseTimeStamp.Minute;
        }
      }
      catch (Exception ex)
      {
        errVal = HandleException(ex);
      }

      return errVal;
    }

    /// <summary>Obtain the second of first device use. </summary>
    public uint GetFirstUseSecond(
      uint sessionId,
      ref uint second)
    {
      uint errVal = Error.Noerr;
      NIVNAProduct product = NIVNAProduct.Unassigned;

      try
      {
        errVal = ValidateSession(sessionId, out product);

        if (errVal == Error.Noerr && product == NIVNAProduct.Krakatoa)
        {
          // Second is read from the first-use timestamp, only for Krakatoa sessions.
          second = SessionList[sessionId].SystemControl.FirstUseTimeStamp.Second;
        }
      }
      catch (Exception ex)
      {
        errVal = HandleException(ex);
      }

      return errVal;
    }

    /// <summary>Set the year of first device use. </summary>
    public uint SetFirstUseYear(
      uint sessionId,
      uint year)
    {
      // Each single-field setter reads the current first-use timestamp, changes one field, and
      // writes the whole timestamp back, so the other fields keep their stored values.
      uint errVal = Error.Noerr;
      NIVNAProduct product = NIVNAProduct.Unassigned;

      try
      {
        errVal = ValidateSession(sessionId, out product);

        if (errVal == Error.Noerr &&
          product == NIVNAProduct.Krakatoa)
        {

          // The current timestamp is the starting point, so setting only the year keeps the stored
          // month, day and time.
          ITimeStamp firstUseTimeStamp = SessionList[sessionId].SystemControl.FirstUseTimeStamp;
          ITimeStamp newTimeStamp;

          try
          {
            // GetTimeStampStruct builds the timestamp object that is edited and then passed back
            // to SetFirstUseTimeStamp.
            newTimeStamp = SessionList[sessionId].SystemControl.GetTimeStampStruct(firstUseTimeStamp);
            newTimeStamp.Year = year;
          }
          catch (ArgumentOutOfRangeException)
          {
            // An out-of-range year from the field setter is rethrown as a NumIsOutOfRange argument
            // error; the outer catch turns it into a code, and nothing is stored because the write
            // below is never reached.
            throw new VNAArgumentException(ExceptionEnum.NumIsOutOfRange, "Invalid Parameter", "Bad parameter");
          }

          // The timestamp is written back only after the field assignment has succeeded.
          SessionList[sessionId].SystemControl.SetFirstUseTimeStamp(newTimeStamp);
          // SendCommit follows the write so the changed first-use timestamp is committed for the
          // session.
          SessionList[sessionId].SendCommit();             
        }
      }
      catch (Exception ex)
      {
        errVal = HandleException(ex);
      }

      return errVal;
    }

    /// <summary>Set the month of first device use. </summary>
    public uint SetFirstUseMonth(
      uint sessionId,
      uint month)
    {
      uint errVal = Error.Noerr;
      NIVNAProduct product = NIVNAProduct.Unassigned;

      try
      {
        errVal = ValidateSession(sessionId, out product);

        if (errVal == Error.Noerr &&
          product == NIVNAProduct.Krakatoa)
        {

          ITimeStamp firstUseTimeStamp = SessionList[sessionId].SystemControl.FirstUseTimeStamp;
          ITimeStamp newTimeStamp;

          try
          {
            newTimeStamp = SessionList[sessionId].SystemControl.GetTimeStampStruct(firstUseTimeStamp);
            // The month setter can throw ArgumentOutOfRangeException, which the catch below maps
            // to NumIsOutOfRange before anything is stored.
            newTimeStamp.Month = month;
          }
          catch (ArgumentOutOfRangeException)
          {
            throw new VNAArgumentException(ExceptionEnum.NumIsOutOfRange, "Invalid Parameter", "Bad parameter");
          }

          SessionList[sessionId].SystemControl.SetFirstUseTimeStamp(newTimeStamp);
          SessionList[sessionId].SendCommit();             
        }
      }
      catch (Exception ex)
      {
        errVal = HandleException(ex);
      }

      return errVal;
    }

    /// <summary>Set the day of first device use. </summary>
    public uint SetFirstUseDay(
      uint sessionId,
      uint day)
    {
      uint errVal = Error.Noerr;
      NIVNAProduct product = NIVNAProduct.Unassigned;

      try
      {
        errVal = ValidateSession(sessionId, out product);

        if (errVal == Error.Noerr &&
          product == NIVNAProduct.Krakatoa)
        {

          ITimeStamp firstUseTimeStamp = SessionList[sessionId].SystemControl.FirstUseTimeStamp;
          ITimeStamp newTimeStamp;

          try
          {
            newTimeStamp = SessionList[sessionId].SystemControl.GetTimeStampStruct(firstUseTimeStamp);
            // The day is assigned through the Date property, which holds the day of the month.
            newTimeStamp.Date = day;
          }
          catch (ArgumentOutOfRangeException)
          {
            throw new VNAArgumentException(ExceptionEnum.NumIsOutOfRange, "Invalid Parameter", "Bad parameter");
          }

          // This write and the commit after it run only when the day was accepted.
          SessionList[sessionId].SystemControl.SetFirstUseTimeStamp(newTimeStamp);
          SessionList[sessionId].SendCommit();             
        }
      }
      catch (Exception ex)
      {
        errVal = HandleException(ex);
      }

      return errVal;
    }

    /// <summary>Set the hour of first device use. </summary>
    public uint SetFirstUseHour(
      uint sessionId,
      uint hour)
    {
      uint errVal = Error.Noerr;
      NIVNAProduct product = NIVNAProduct.Unassigned;

      try
      {
        errVal = ValidateSession(sessionId, out product);

        if (errVal == Error.Noerr &&
          product == NIVNAProduct.Krakatoa)
        {

          ITimeStamp firstUseTimeStamp = SessionList[sessionId].SystemControl.FirstUseTimeStamp;
          ITimeStamp newTimeStamp;

          try
          {
            newTimeStamp = SessionList[sessionId].SystemControl.GetTimeStampStruct(firstUseTimeStamp);
            // An hour the field setter rejects aborts the method before SetFirstUseTimeStamp, so
            // the stored timestamp is unchanged.
            newTimeStamp.Hour = hour;
          }
          catch (ArgumentOutOfRangeException)
          {
            throw new VNAArgumentException(ExceptionEnum.NumIsOutOfRange, "Invalid Parameter", "Bad parameter");
          }

          SessionList[sessionId].SystemControl.SetFirstUseTimeStamp(newTimeStamp);
          SessionList[sessionId].SendCommit();             
        }
      }
      catch (Exception ex)
      {
        errVal = HandleException(ex);
      }

      return errVal;
    }

    /// <summary>Set the minute of first device use. </summary>
    public uint SetFirstUseMinute(
      uint sessionId,
      uint minute)
    {
      uint errVal = Error.Noerr;
      NIVNAProduct product = NIVNAProduct.Unassigned;

      try
      {
        errVal = ValidateSession(sessionId, out product);

        if (errVal == Error.Noerr &&
          product == NIVNAProduct.Krakatoa)
        {

          ITimeStamp firstUseTimeStamp = SessionList[sessionId].SystemControl.FirstUseTimeStamp;
          ITimeStamp newTimeStamp;

          try
          {
            newTimeStamp = SessionList[sessionId].SystemControl.GetTimeStampStruct(firstUseTimeStamp);
            // A minute the field setter rejects aborts before the write, leaving the stored
            // timestamp as it was.
            newTimeStamp.Minute = minute;
          }
          catch (ArgumentOutOfRangeException)
          {
            throw new VNAArgumentException(ExceptionEnum.NumIsOutOfRange, "Invalid Parameter", "Bad parameter");
          }

          SessionList[sessionId].SystemControl.SetFirstUseTimeStamp(newTimeStamp);
          SessionList[sessionId].SendCommit();             
        }
      }
      catch (Exception ex)
      {
        errVal = HandleException(ex);
      }

      return errVal;
    }

    /// <summary>Set the second of first device use. </summary>
    public uint SetFirstUseSecond(
      uint sessionId,
      uint second)
    {
      uint errVal = Error.Noerr;
      NIVNAProduct product = NIVNAProduct.Unassigned;

      try
      {
        errVal = ValidateSession(sessionId, out product);

        if (errVal == Error.Noerr &&
          product == NIVNAProduct.Krakatoa)
        {

          ITimeStamp firstUseTimeStamp = SessionList[sessionId].SystemControl.FirstUseTimeStamp;
          ITimeStamp newTimeStamp;

          try
          {
            newTimeStamp = SessionList[sessionId].SystemControl.GetTimeStampStruct(firstUseTimeStamp);
            // A second the field setter rejects aborts before the write, leaving the stored
            // timestamp as it was.
            newTimeStamp.Second = second;
          }
          catch (ArgumentOutOfRangeException)
          {
            throw new VNAArgumentException(ExceptionEnum.NumIsOutOfRange, "Invalid Parameter", "Bad parameter");
          }

          SessionList[sessionId].SystemControl.SetFirstUseTimeStamp(newTimeStamp);
          SessionList[sessionId].SendCommit();             
        }
      }
      catch (Exception ex)
      {
        errVal = HandleException(ex);
      }

      return errVal;
    }    
    
    /// <summary>Set the first use timestamp of the first device use. </summary>
    public uint SetFirstUseTimeStamp(
       uint sessionId,
       uint year,
       uint month,
       uint day,
       uint hour,
       uint minute,
       uint second)
    {
      uint errVal = Error.Noerr;
      NIVNAProduct product = NIVNAProduct.Unassigned;

      try
      {
        errVal = ValidateSession(sessionId, out product);

        if (errVal == Error.Noerr &&
          product == NIVNAProduct.Krakatoa)
        {

          // All six fields are applied to a timestamp built from the current one, so the result
          // does not depend on what was stored before.
          ITimeStamp firstUseTimeStamp = SessionList[sessionId].SystemControl.FirstUseTimeStamp;
          ITimeStamp newTimeStamp;

          try
          {
            // Fields are assigned in the order year, month, second, hour, minute, day; the first
            // one a setter rejects stops the rest, and none of them are stored.
            newTimeStamp = SessionList[sessionId].SystemControl.GetTimeStampStruct(firstUseTimeStamp);
            newTimeStamp.Year = year;
            newTimeStamp.Month = month;
            newTimeStamp.Second = second;
            newTimeStamp.Hour = hour;
            newTimeStamp.Minute = minute;
            newTimeStamp.Date = day;
          }
          catch (ArgumentOutOfRangeException)
          {
            throw new VNAArgumentException(ExceptionEnum.FrequencyIsOutOfRange, "ArgumentOutOfRangeException.", "ArgumentOutOfRangeException");
          }

          // The write happens only once every field has been accepted, so a partial update never
          // reaches SystemControl.
          SessionList[sessionId].SystemControl.SetFirstUseTimeStamp(newTimeStamp);
          SessionList[sessionId].SendCommit();             
        }
      }
      catch (Exception ex)
      {
        errVal = HandleException(ex);
      }

      return errVal;
    }

    #endregion

    #region Read Trigger Methods

    /// <summary>Reads the trigger ready flag for the device. This flag resets 
    /// the value reported by TriggerReady. </summary>
    public uint ReadTriggerReadyFlag(uint sessionId)
    {
      uint errVal = Error.Noerr;
      // If any KittyHawk or ONE-port device is counted, the method returns success at once,
      // without validating the session or reading the flag.
      if (numKittyHawkDevices > 0 || numONEPortDevices > 0)
      {
        return errVal; // Skipping implementation for KH/OP.
      }

      // validSession records whether validation passed, so the finally block commits only for a
      // session that exists, even if reading the flag throws.
      bool validSession = false;
      try
      {
        errVal = ValidateSession(sessionId);
        validSession = errVal == Error.Noerr;

        // Reading the flag also resets the value reported by TriggerReady, so
        // GetLastReadTriggerReady should be called after this method, not before.
        if (errVal == Error.Noerr)
          sessionList[sessionId].SystemControl.ReadTriggerReadyFlag();
      }
      catch (Exception ex)
      {
        // An exception from the flag read is turned into a code, and the commit in finally still
        // runs for the validated session.
        errVal = HandleException(ex);
      }
      finally
      {
        // The commit runs in the finally block once the session has been validated.
        if (validSession)
          SessionList[sessionId].SendCommit();
      }

      return errVal;
    }

    /// <summary>Retrieves the trigger ready status. This should be called after
    /// a call to ReadTriggerReadyFlag.</summary>
    public uint GetLastReadTriggerReady(
      uint sessionId,
      ref bool triggerReady)
    {
      // Returns the trigger-ready value captured by the last ReadTriggerReadyFlag call, and clears
      // it in the driver once it has been seen as true.
      uint errVal = Error.Noerr;
      NIVNAProduct product = NIVNAProduct.Unassigned;

      try
      {
        errVal = ValidateSession(sessionId, out product);

        // Only products that convert to Model_2a are read; any other valid product returns success
        // with triggerReady unchanged.
        if (errVal == Error.Noerr &&
          ConversionFunctions.ConvertMTGetDeviceConfigModelToVNAModel(product) == ModelEnum.Model_2a)
        {
          // This is the value stored by the most recent ReadTriggerReadyFlag, not a new read of
          // the hardware.
          triggerReady = sessionList[sessionId].SystemControl.GetLastReadTriggerReady();
          // A true value is cleared at the driver right away, so the next sweep has to set the
          // flag again before it reads true.
          if (triggerReady)
          {
            //There are no handshakes with the ONE/KITTY_HAWK anymore. The hardware sets trigger ready flag after it completes sweep. 
            //MiddleTier writes trigger ready flag as soon as it reads the hardware status register (not to set the trigger ready)
            sessionList[sessionId].RawDriverComm.SetTriggerReadyToFalse();
          }
        }
      }
      catch (Exception ex)
      {
        errVal = HandleException(ex);
      }

      return errVal;
    }

    #endregion

    #region TimeDomain Methods

    /// <summary>Sets the TD type for a specific trace. </summary>
    public uint SetTimeDomainType(
      uint sessionId,
      uint traceNum,
      uint timeDomainType)
    {
      TraceEnum traceEnumVal;
      // Validation happens before the try, so a failure skips both the set and the commit in
      // finally.
      uint returnVal = ValidateSessionTraceForTimeDomain(sessionId, traceNum, out traceEnumVal);
      bool validated = returnVal == Error.Noerr;

      try
      {
        if (returnVal == Error.Noerr)
        {
          TDModeEnum tdType = default(TDModeEnum);
          // The conversion helper returns false for a value with no matching TDModeEnum, and that
          // leads to the TimeDomainTypeParamOOB error instead of a change to the trace.
          if (ConversionFunctions.GetAppropriateTimeDomainTypeEnum(timeDomainType, ref tdType))
          {
            sessionList[sessionId].TraceCollection[traceEnumVal].TimeDomain.DomainType = tdType;
          }
          else
            throw new VNAArgumentException(ExceptionEnum.TimeDomainTypeParamOOB, "Invalid Time Domain Type parameter.", "Invalid Parameter");
        }
      }
      catch (VNAArgumentException ex)
      {
        // Both catch blocks call HandleException, so argument errors and other exceptions end up
        // in the same mapping.
        returnVal = HandleException(ex);
      }
      catch (Exception ex)
      {
        returnVal = HandleException(ex);
      }
      finally
      {
        // Commit runs in finally even when the type was rejected, once validation has passed.
        if (validated)
          SessionList[sessionId].SendCommit();
      }

      return returnVal;
    }

    /// <summary>Gets the Time Domain Type of the trace. </summary>
    public uint GetTimeDomainType(
      uint sessionId,
      uint traceNum,
      ref uint timeDomainType)
    {
      TraceEnum traceEnumVal;
      // Getters validate outside the try as well, and they leave timeDomainType untouched when
      // validation fails.
      uint returnVal = ValidateSessionTraceForTimeDomain(sessionId, traceNum, out traceEnumVal);
      try
      {
        if (returnVal == Error.Noerr)
        {
          TDModeEnum tdType = sessionList[sessionId].TraceCollection[traceEnumVal].TimeDomain.DomainType;
          // The middle-tier enum is converted back to the uint value the C API uses, the reverse
          // of the mapping used by SetTimeDomainType.
          timeDomainType = ConversionFunctions.ConvertMTTimeDomainTypeToUint32(tdType);
        }
      }
      catch (VNAArgumentException ex)
      {
        returnVal = HandleException(ex);
      }
      catch (Exception ex)
      {
        returnVal = HandleException(ex);
      }
      return returnVal;
    }

    /// <summary>Sets the TD Display unit. </summary>
    public uint SetTimeDomainDisplayUnit(
      uint sessionId,
      uint traceNum,
      uint displayUnit)
    {
      TraceEnum traceEnumVal;
      uint returnVal = ValidateSessionTraceForTimeDomain(sessionId, traceNum, out traceEnumVal);
      // validated is fixed before the try, so a display unit the helper rejects still leads to a
      // commit, while a failed validation does not.
      bool validated = returnVal == Error.Noerr;

      try
      {
        if (returnVal == Error.Noerr)
        {
          // Time is only the value the conversion helper starts from; it is replaced when the
          // helper succeeds and is unused otherwise.
          TDDisplayUnitEnum tdDisplayUnit = TDDisplayUnitEnum.Time;
          if (ConversionFunctions.GetAppropriateTimeDomainDisplayUnitEnum(displayUnit, ref tdDisplayUnit))
          {
            // The display unit chosen here also decides whether the range setup methods convert
            // between distance and time.
            sessionList[sessionId].TraceCollection[traceEnumVal].TimeDomain.DisplayUnitType = tdDisplayUnit;
          }
          else
            throw new VNAArgumentException(ExceptionEnum.TimeDomainDisplayUnitParamOOB, "Invalid Time Domain Display Unit parameter.", "Invalid Parameter");
        }
      }
      catch (VNAArgumentException ex)
      {
        returnVal = HandleException(ex);
      }
      catch (Exception ex)
      {
        returnVal = HandleException(ex);
      }
      finally
      {
        if (validated)
          SessionList[sessionId].SendCommit();
      }
      return returnVal;
    }

    /// <summary>Gets the TD Display unit. </summary>
    public uint GetTimeDomainDisplayUnit(
      uint sessionId,
      uint traceNum,
      ref uint displayUnit)
    {
      TraceEnum traceEnumVal;
      uint returnVal = ValidateSessionTraceForTimeDomain(sessionId, traceNum, out traceEnumVal);
      try
      {
        if (returnVal == Error.Noerr)
        {
          TDDisplayUnitEnum tdUnitType = sessionList[sessionId].TraceCollection[traceEnumVal].TimeDomain.DisplayUnitType;
          // The stored TDDisplayUnitEnum is translated back to the uint code the C API uses.
          displayUnit = ConversionFunctions.ConvertMTTimeDomainDisplayUnitToUint32(tdUnitType);
        }
      }
      catch (VNAArgumentException ex)
      {
        returnVal = HandleException(ex);
      }
      catch (Exception ex)
      {
        returnVal = HandleException(ex);
      }
      return returnVal;
    }

    /// <summary>Sets the TD Trip Defination. </summary> 
    public uint SetTimeDomainTripDefinition(
      uint sessionId,
      uint traceNum,
      uint tripDefinition,
      bool bCompute)
    {
      TraceEnum traceEnumVal;
      uint returnVal = ValidateSessionTraceForTimeDomain(sessionId, traceNum, out traceEnumVal);
      bool validated = returnVal == Error.Noerr;

      try
      {
        if (returnVal == Error.Noerr)
        {
          // Loss is only the starting value given to the helper; an unknown tripDefinition throws
          // TimeDomainTripDefinitionParamOOB instead of storing it.
          TDTripDefinitionEnum tripDef = TDTripDefinitionEnum.Loss;
          if (ConversionFunctions.GetAppropriateTimeDomainTripDefinitionEnum(tripDefinition, ref tripDef))
          {
            sessionList[sessionId].TraceCollection[traceEnumVal].TimeDomain.TripDefinition = tripDef;
          }
          else
            throw new VNAArgumentException(ExceptionEnum.TimeDomainTripDefinitionParamOOB, "Invalid Time Domain Trip Definition parameter.", "Invalid Parameter");
        }
      }
      catch (VNAArgumentException ex)
      {
        returnVal = HandleException(ex);
      }
      catch (Exception ex)
      {
        returnVal = HandleException(ex);
      }
      finally
      {
        // Recompute and commit run in finally, so they happen even when the trip definition was
        // rejected, once validation has passed.
        if (validated)
        {
          // Time-domain data is recomputed only when the caller asks for it with bCompute, so
          // several settings can be changed before a single recompute.
          if (bCompute)
            sessionList[sessionId].TraceCollection[traceEnumVal].TimeDomain.RecomputeTimeDomainData();

          SessionList[sessionId].SendCommit();
        }
      }
      return returnVal;
    }

    /// <summary>Gets the TD Trip Defination. </summary>
    public uint GetTimeDomainTripDefinition(
      uint sessionId,
      uint traceNum,
      ref uint tripDefinition)
    {
      uint errVal = Error.Noerr;
      TraceEnum traceEnumVal;
      errVal = ValidateSessionTraceForTimeDomain(sessionId, traceNum, out traceEnumVal);

      try
      {
        if (errVal == Error.Noerr)
        {
          TDTripDefinitionEnum tripDef = sessionList[sessionId].TraceCollection[traceEnumVal].TimeDomain.TripDefinition;
          // The stored trip definition is translated to its uint code for the caller.
          tripDefinition = ConversionFunctions.ConvertMTTimeDomainTripDefinitionToUint32(tripDef);
        }
      }
      catch (VNAArgumentException ex)
      {
        errVal = HandleException(ex);
      }
      catch (Exception ex)
      {
        errVal = HandleException(ex);
      }
      return errVal;
    }

    /// <summary> Sets the Range Setup Display Unit. </summary>
    public uint SetTimeDomainRangeSetupDisplayUnit(
      uint sessionId,
      uint traceNum,
      uint displayUnit)
    {
      // The range setup display unit is the same setting as the trace's time-domain display unit,
      // so this simply delegates to SetTimeDomainDisplayUnit.
      return SetTimeDomainDisplayUnit(sessionId, traceNum, displayUnit);
    }

    /// <summary>Gets the Range Setup Display Unit. </summary>
    public uint GetTimeDomainRangeSetupDisplayUnit(
      uint sessionId,
      uint traceNum,
      ref uint displayUnit)
    {
      // The getter reads the same shared display unit through GetTimeDomainDisplayUnit.
      return GetTimeDomainDisplayUnit(sessionId, traceNum, ref displayUnit);
    }  

    //Convert Distance to Time
    protected uint ConvertDistanceToTime(
      uint sessionId,
      uint traceNum,
      double val,
      out double convertedValue)
    {
      // Turns a user value into the time value stored in the range setup: a distance is converted
      // using the dielectric value, and any other display unit is passed through unchanged.
      TraceEnum traceEnumVal;
      // convertedValue is zero whenever validation fails or an exception occurs before the
      // assignment below.
      convertedValue = 0;
      uint returnVal = ValidateSessionTraceForTimeDomain(sessionId, traceNum, out traceEnumVal);

      try
      {
        if (returnVal == Error.Noerr)
        {
          // The input is copied first, so with a Time display unit 2.5e-9 in gives 2.5e-9 out.
          convertedValue = val;
          TDDisplayUnitEnum tdDisplayType = sessionList[sessionId].TraceCollection[traceEnumVal].TimeDomain.DisplayUnitType;
          if (tdDisplayType == TDDisplayUnitEnum.Distance)
          {
            // The conversion uses the dielectric value from the session's reference plane, so
            // changing that value changes how a distance maps to a stored time.
            convertedValue = AC_MiddleTierPublic.Utilities.UnitConversion.ConvertDistanceToTimeMKS(val, sessionList[sessionId].TRApp.ReferencePlane.DielectricVal);
          }
        }
      }
      catch (VNAArgumentException ex)
      {
        returnVal = HandleException(ex);
      }
      catch (Exception ex)
      {
        returnVal = HandleException(ex);
      }
      return returnVal;
    }
    
    /// <summary>Sets the Range Setup Start value using the current time domain display unit, 
    /// which may be time, distance, or VF. </summary>
    public uint SetTimeDomainRangeSetupStart(
      uint sessionId,
      uint traceNum,
      double start,
      bool bCompute)
    {
      // Range setup values are always stored as times, so a start given in distance units goes
      // through ConvertDistanceToTime first.
      double startVal = 0;
      TraceEnum traceEnumVal;
      uint returnVal = ValidateSessionTraceForTimeDomain(sessionId, traceNum, out traceEnumVal);
      bool validated = returnVal == Error.Noerr;

      try
      {
        if (returnVal == Error.Noerr)
        {
          // ConvertDistanceToTime validates the session and trace again and puts its own status
          // into returnVal.
          returnVal = ConvertDistanceToTime(sessionId, traceNum, start, out startVal);
          // Whatever ConvertDistanceToTime left in startVal is assigned to Start, including its
          // zero default when the helper did not convert.
          sessionList[sessionId].TraceCollection[traceEnumVal].TimeDomain.RangeSetup.Start = startVal;
        }
      }
      catch (VNAArgumentException ex)
      {
        returnVal = HandleException(ex);
      }
      catch (Exception ex)
      {
        returnVal = HandleException(ex);
      }
      finally
      {
        // Same ordering as the other setters: once validation has passed, recompute then commit
        // run, even after a rejected value.
        if (validated && bCompute)
          sessionList[sessionId].TraceCollection[traceEnumVal].TimeDomain.RecomputeTimeDomainData();

        // The commit runs after the optional recompute, so recomputed data is included in the same
        // commit.
        if (validated)
          SessionList[sessionId].SendCommit();
      }
      return returnVal;

    } 
    
    //Convert Time to Distance
    private uint ConvertTimeToDistance(
      uint sessionId,
      uint traceNum,
      double timeVal,
      out double convertedValue)
    {
      // Reverses ConvertDistanceToTime for getters: a stored time becomes a distance when the
      // display unit is Distance, and passes through unchanged otherwise.
      TraceEnum traceEnumVal;
      convertedValue = 0;
      uint returnVal = ValidateSessionTraceForTimeDomain(sessionId, traceNum, out traceEnumVal);

      try
      {
        if (returnVal == Error.Noerr)
        {
          // With any display unit other than Distance, the stored time is returned as is.
          convertedValue = timeVal;
          TDDisplayUnitEnum tdDisplayType = sessionList[sessionId].TraceCollection[traceEnumVal].TimeDomain.DisplayUnitType;
          if (tdDisplayType == TDDisplayUnitEnum.Distance)
          {
            // The same reference-plane dielectric value is used as in ConvertDistanceToTime, so a
            // value that is set and then read back goes through the matching pair of conversions.
            convertedValue = AC_MiddleTierPublic.Utilities.UnitConversion.ConvertTimeToDistanceMKS(timeVal,
                                 sessionList[sessionId].TRApp.ReferencePlane.DielectricVal);
          }
        }
      }
      catch (VNAArgumentException ex)
      {
        returnVal = HandleException(ex);
      }
      catch (Exception ex)
      {
        returnVal = HandleException(ex);
      }
      return returnVal;
    }

    //Convert Time to Distance
    private uint ConvertTimeToDistance(
       uint sessionId,
       uint traceNum,
       double timeVal,
       out double convertedValue,
       bool bValidateSession)
    {
      // traceEnumVal starts at the default TraceEnum value so it has a value when validation is
      // skipped.
      TraceEnum traceEnumVal = default(TraceEnum);
      convertedValue = 0;
      // returnVal starts at 0, and the conversion below runs only if that equals Error.Noerr.
      uint returnVal = 0;
      // With bValidateSession false, neither the session nor the trace is checked, and the lookup
      // below uses the default traceEnumVal instead of traceNum.
      if (bValidateSession == true )
      {
        returnVal = ValidateSessionTraceForTimeDomain(sessionId, traceNum, out traceEnumVal);
      }

      try
      {
        if (returnVal == Error.Noerr)
        {
          convertedValue = timeVal;
          // The display unit is read from whichever trace traceEnumVal names, so skipping
          // validation reads the default trace's unit.
          TDDisplayUnitEnum tdDisplayType = sessionList[sessionId].TraceCollection[traceEnumVal].TimeDomain.DisplayUnitType;
          if (tdDisplayType == TDDisplayUnitEnum.Distance)
          {
            convertedValue = AC_MiddleTierPublic.Utilities.UnitConversion.ConvertTimeToDistanceMKS(timeVal,
                                 sessionList[sessionId].TRApp.ReferencePlane.DielectricVal);
          }
        }
      }
      catch (VNAArgumentException ex)
      {
        returnVal = HandleException(ex);
      }
      catch (Exception ex)
      {
        returnVal = HandleException(ex);
      }
      return returnVal;
    }

    /// <summary>
    /// Fills data with the range setup's time points, turned into distances when the display unit
    /// is Distance; the session and trace are validated first.
    /// </summary>
    private uint ConvertTimeToDistance(
       uint sessionId,
       uint traceNum,
       double[] data,
       uint readCount)
    {
      TraceEnum traceEnumVal;
      uint returnVal = ValidateSessionTraceForTimeDomain(sessionId, traceNum, out traceEnumVal);

      try
      {
        if (returnVal == Error.Noerr)
        {
          // TimeList comes from the trace's range setup and is not copied; values are read from it
          // directly.
          List<double> timeList = sessionList[sessionId].TraceCollection[traceEnumVal].TimeDomain.RangeSetup.TimeList;
          // If no time list exists, data is left unchanged and the method still returns the
          // validation status.
          if (timeList != null)
          {
            TDDisplayUnitEnum tdDisplayType = sessionList[sessionId].TraceCollection[traceEnumVal].TimeDomain.DisplayUnitType;
            // The loop runs over data.Length entries, so timeList must hold at least that many
            // points or the indexer throws, and HandleException turns that into a code.
            for (int ctr = 0; ctr < data.Length; ctr++)
            {
              // Each element is converted on its own, so with a Distance unit and three points
              // data gets three distances built from timeList[0] through timeList[2].
              data[ctr] = tdDisplayType == TDDisplayUnitEnum.Distance ?
                             AC_MiddleTierPublic.Utilities.UnitConversion.ConvertTimeToDistanceMKS(timeList[ctr], sessionList[sessionId].TRApp.ReferencePlane.DielectricVal) :
                             timeList[ctr];
            }
          }
        }
      }
      catch (VNAArgumentException ex)
      {
        returnVal = HandleException(ex);
      }
      catch (Exception ex)
      {
        returnVal = HandleException(ex);
      }
      return returnVal;
    }
    /// <summary>Gets the Range Setup Start value using the current time domain display unit, 
    /// which may be time, distance, or VF. </summary>
    public uint GetTimeDomainRangeSetupStart(
      uint sessionId,
      uint traceNum,
      ref double start)
    {      
      double startVal = 0;
      TraceEnum traceEnumVal;
      uint returnVal = ValidateSessionTraceForTimeDomain(sessionId, traceNum, out traceEnumVal);

      try
      {
        if (returnVal == Error.Noerr)
        {
          // start is first set to the stored time value and then replaced by its converted form
          // below.
          start = sessionList[sessionId].TraceCollection[traceEnumVal].TimeDomain.RangeSetup.Start;
          // This picks the four-argument overload, which checks the session and trace again before
          // converting.
          returnVal = ConvertTimeToDistance(sessionId, traceNum, start, out startVal);
          // If the conversion failed, startVal is still 0, and that 0 is what the caller gets back
          // along with the error code.
          start = startVal;
        }
      }
      catch (VNAArgumentException ex)
      {
        returnVal = HandleException(ex);
      }
      catch (Exception ex)
      {
        returnVal = HandleException(ex);
      }
      return returnVal;
    }

    /// <summary>Sets the Range Setup Stop value using the current time domain display unit, 
    /// which may be time, distance, or VF. </summary>
    public uint SetTimeDomainRangeSetupStop(
      uint sessionId,
      uint traceNum,
      double stop,
      bool bCompute)
    {
      double stopVal = 0;
      TraceEnum traceEnumVal;
      uint returnVal = ValidateSessionTraceForTimeDomain(sessionId, traceNum, out traceEnumVal);
      bool validated = returnVal == Error.Noerr;

      try
      {
        if (returnVal == Error.Noerr)
        {
          // The stop value is converted to time before it is stored, the same way as the start
          // value.
          returnVal = ConvertDistanceToTime(sessionId, traceNum, stop, out stopVal);
          sessionList[sessionId].TraceCollection[traceEnumVal].TimeDomain.RangeSetup.Stop = stopVal;
        }
      }
      catch (VNAArgumentException ex)
      {
        returnVal = HandleException(ex);
      }
      catch (Exception ex)
      {
        returnVal = HandleException(ex);
      }
      finally
      {
        // A recompute is requested only with bCompute and a validated trace, and it runs before
        // the commit so the commit includes the new data.
        if (validated && bCompute)
          sessionList[sessionId].TraceCollection[traceEnumVal].TimeDomain.RecomputeTimeDomainData();

        if (validated)
          SessionList[sessionId].SendCommit();
      }
      return returnVal;
    }

    /// <summary>Gets the Range Setup Stop value using the current time domain display unit, 
    /// which may be time, distance, or VF. </summary>
    public uint GetTimeDomainRangeSetupStop(
      uint sessionId,
      uint traceNum,
      ref double stop)
    {
      double stopVal = 0;
      TraceEnum traceEnumVal;
      uint returnVal = ValidateSessionTraceForTimeDomain(sessionId, traceNum, out traceEnumVal);

      try
      {
        if (returnVal == Error.Noerr)
        {
          // The stored stop time is returned in the trace's current display unit after the
          // conversion below.
          stop = sessionList[sessionId].TraceCollection[traceEnumVal].TimeDomain.RangeSetup.Stop;
          returnVal = ConvertTimeToDistance(sessionId, traceNum, stop, out stopVal);
          stop = stopVal;
        }
      }
      catch (VNAArgumentException ex)
      {
        returnVal = HandleException(ex);
      }
      catch (Exception ex)
      {
        returnVal = HandleException(ex);
      }
      return returnVal;
    }

    /// <summary>Sets the Range Setup Center value using the current time domain display unit,
    /// which may be time, distance, or VF. </summary>
    public uint SetTimeDomainRangeSetupCenter(
      uint sessionId,
      uint traceNum,
      double center,
      bool bCompute)
    {
      double centerVal = 0;
      TraceEnum traceEnumVal;
      // Center follows the same steps as start and stop: validate, convert distance to time,
      // store, then optionally recompute and commit.
      uint returnVal = ValidateSessionTraceForTimeDomain(sessionId, traceNum, out traceEnumVal);
      bool validated = returnVal == Error.Noerr;

      try
      {
        if (returnVal == Error.Noerr)
        {
          returnVal = ConvertDistanceToTime(sessionId, traceNum, center, out centerVal);
        
          // The center is written as a time value, because ConvertDistanceToTime has already
          // handled a Distance display unit.
          sessionList[sessionId].TraceCollection[traceEnumVal].TimeDomain.RangeSetup.Center = centerVal;
        }
      }
      catch (VNAArgumentException ex)
      {
        returnVal = HandleException(ex);
      }
      catch (Exception ex)
      {
        returnVal = HandleException(ex);
      }
      finally
      {
        // As in the other range setters, recompute and commit run in finally once validation has
        // passed, even if the center assignment threw.
        if (validated && bCompute)
          sessionList[sessionId].TraceCollection[traceEnumVal].TimeDomain.RecomputeTimeDomainData();

        if (validated)
          SessionList[sessionId].SendCommit();
      }
      return returnVal;
    }    
   #endregion
  }
}
