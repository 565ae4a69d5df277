using System;
using System.IO;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing;

namespace SystemVariables
{
  public partial class SYSVars
  {
    /// <summary>
    /// Copies the 4-port OOM local settings into the MeasureEO sub-device before it measures. Every
    /// copy must come before the GoMeasureOE4Port call, or the measurement runs with the
    /// sub-device's previous values.
    /// </summary>
    private int svs_OO4PortPopulateMeasureOEProperties(int channel)
    {

      // The sub-device gets the OOM-level calibration file, not one of its own.
      svs_channelptr(channel).TransmisionReflection.OO4PortMeasurement.MeasureEO.CHXFilePath =
        svs_channelptr(channel).TransmisionReflection.OO4PortMeasurement.CHXFilePath;

      //Modified for OOM Generic need where user can change the (current cal/new cal) using the UI.
      svs_channelptr(channel).TransmisionReflection.OO4PortMeasurement.MeasureEO.UseCurrentCal =
        svs_channelptr(channel).TransmisionReflection.OO4PortMeasurement.UseCurrentCal;

      //Only if we change TARGET_CHAR in the OEM Local Var will we need to instigate this change into the OEM local sub-device
      svs_channelptr(channel).TransmisionReflection.OO4PortMeasurement.MeasureEO.EOCharFilePath =
        svs_channelptr(channel).TransmisionReflection.OO4PortMeasurement.EOSNPFilePath;

      //Modified for OOM Generic need where user can change port select through UI
      svs_channelptr(channel).TransmisionReflection.OO4PortMeasurement.MeasureEO.EOPortSelection =
        svs_channelptr(channel).TransmisionReflection.OO4PortMeasurement.EOPortSelection;

      //Modified for OOM Generic need where user can change config select through UI
      svs_channelptr(channel).TransmisionReflection.OO4PortMeasurement.MeasureEO.OEPortSelection =
        svs_channelptr(channel).TransmisionReflection.OO4PortMeasurement.OEPortSelection;

      //Modified for OOM Generic need where user can change config select through UI
      svs_channelptr(channel).TransmisionReflection.OO4PortMeasurement.MeasureEO.ConfigSelection =
        svs_channelptr(channel).TransmisionReflection.OO4PortMeasurement.ConfigSelection;

      // The middle-tier error code is cast to int so callers get a plain status value.
      return (int)svs_channelptr(channel).TransmisionReflection.OO4PortMeasurement.MeasureEO.GoMeasureOE4Port().ErrorCode;

    }

    /// <summary>
    /// Set up Post processing optical E/O Optical measurement
    /// </summary>
    /// <param name="channel">The channel to control.</param>
    /// <param name="value">Set value</param>
    /// <param name="measType">Measurement Type</param>
    /// <param name="isExtTestSetOn">External test set is sued or not</param>
    /// <param name="charFileType">Optical Charecterisation File Type</param>
    private void svs_SetOpticalCharFilePath(int channel,
                                                 string value,
                                                 string measType,
                                                 bool isExtTestSetOn,
                                                 string charFileType)
    {
      // The characterisation file must already exist on disk, unlike target files, which only need
      // an existing folder.
      if (File.Exists(value))
      {
        // The extension is lowered first, so ".S2P" and ".s2p" are treated alike; a path with no
        // extension yields an empty string and is rejected.
        string extn = Path.GetExtension(value).ToLowerInvariant();

        // The external test set means a 4-port system, which accepts .s2p, .s3p and .s4p; without
        // it only .s2p is allowed.
        if (isExtTestSetOn)
        {
          if (svs_CheckValid4PortFileExtn(extn))
          {
            svs_Set4PortOpticalCharFilePath(channel, value, measType, charFileType);
          }
          else
          {
            throw new Exception("Invalid file extension for 4-port system.");
          }
        }
        else
        {
          if (svs_CheckValid2PortFileExtn(extn))
          {
            svs_Set2PortOpticalCharFilePath(channel, value, measType, charFileType);
          }
          else
          {
            throw new Exception("Invalid file extension for 2-port system.");
          }
        }
      }
      else
      {
        throw new Exception("File path is not valid.");
      }
    }


    /// <summary>
    /// Check a valid 4 port file extension.
    /// </summary>
    /// <param name="extn">File extensio</param>
    /// <returns>true if file extension is valid false if not</returns>
    private Boolean svs_CheckValid4PortFileExtn(string extn)
    {
      // Ordinal comparison against lower-case literals, so it depends on the caller having lowered
      // the extension.
      if (string.CompareOrdinal(extn, ".s2p") == 0 || string.CompareOrdinal(extn, ".s3p") == 0 || string.CompareOrdinal(extn, ".s4p") == 0)
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// Check a valid 2 port file extension.
    /// </summary>
    /// <param name="extn">file extension</param> 
    /// <returns>true if file extension is valid false if not</returns>
    private Boolean svs_CheckValid2PortFileExtn(string extn)
    {
      if (string.CompareOrdinal(extn, ".s2p") == 0) // We don't support any other type of extensions in 2-port
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// Set 2 port Optical Charecterisation File Path
    /// </summary>
    /// <param name="channel">The channel to control.</param>
    /// <param name="value">File Path</param>
    /// <param name="measType">Measurement Type</param>
    /// <param name="charFileType">Optical Charecterisation File Type</param>
    private void svs_Set2PortOpticalCharFilePath(int channel,
                                                      string value,
                                                      string measType,
                                                      string charFileType)
    {
     
      // An unknown measType or charFileType falls through and silently sets nothing. A null
      // measType or charFileType throws NullReferenceException from Equals.
      if (measType.Equals("EOM"))
      {
        // For EOM only an OE characterisation file is stored; an EO file is ignored.
        if (charFileType.Equals("OE"))
        {
          svs_channelptr(channel).TransmisionReflection.EO2PortMeasurement.S2PFilePath = value;
        }
      }
      else if (measType.Equals("OEM"))
      {
        // For OEM the EO file goes to the measurement's S2P path, while the OE file goes straight
        // into the MeasureEO sub-device.
        if (charFileType.Equals("EO"))
        {
          svs_channelptr(channel).TransmisionReflection.OE2PortMeasurement.S2PFilePath = value;
        }
        if (charFileType.Equals("OE"))
        {
          svs_channelptr(channel).TransmisionReflection.OE2PortMeasurement.MeasureEO.OECharFilePath = value;
        }
      }
      else if (measType.Equals("OOM"))
      {
        if (charFileType.Equals("OE"))
        {
          svs_channelptr(channel).TransmisionReflection.OO2PortMeasurement.OES2PFilePath = value;
        }
        if (charFileType.Equals("EO"))
        {
          svs_channelptr(channel).TransmisionReflection.OO2PortMeasurement.EOS2PFilePath = value;
        }
      }
     
    }

    /// <summary>
    /// Set 4 port Optical Charecterisation file Path
    /// </summary>
    /// <param name="channel">The channel to control.</param>
    /// <param name="value">File Path</param>
    /// <param name="measType">Measurment Type</param>
    /// <param name="charFileType">Optical Charecterisation File Type</param>
    private void svs_Set4PortOpticalCharFilePath(int channel,
                                                      string value,
                                                      string measType,
                                                      string charFileType)
    {
     
      // Same routing as the 2-port version, but into the SnP and SNP paths of the 4-port
      // measurements.
      if (measType.Equals("EOM"))
      {
        if (charFileType.Equals("OE"))
        {
          svs_channelptr(channel).TransmisionReflection.EO4PortMeasurement.SnPFilePath = value;
        }
      }
      else if (measType.Equals("OEM"))
      {
        if (charFileType.Equals("EO"))
        {
          svs_channelptr(channel).TransmisionReflection.OE4PortMeasurement.SnPFilePath = value;
        }
        if (charFileType.Equals("OE"))
        {
          svs_channelptr(channel).TransmisionReflection.OE4PortMeasurement.MeasureEO.OECharFilePath = value;
        }
      }
      else if (measType.Equals("OOM"))
      {
        if (charFileType.Equals("OE"))
        {
          svs_channelptr(channel).TransmisionReflection.OO4PortMeasurement.OESNPFilePath = value;
        }
        if (charFileType.Equals("EO"))
        {
          svs_channelptr(channel).TransmisionReflection.OO4PortMeasurement.EOSNPFilePath = value;
        }
      }
      
    }

    /// <summary>
    /// Populate the OE sub device with the current local variable settings
    /// </summary>
    /// <param name="channel">Channel number to control</param>
    /// <returns>Returns Error code</returns>
    private int svs_OEPopulateMeasureEOProperties(int channel)
    {
      //CURRENTLY TO SUPPORT OE MEASUREMENTS WITH A SINGLE GUI I ASSUME WE ARE USING THE 4 PORT OE SWITCH
      //AND THE ONLY PARAMS WE HAVE IS 2or4 port selection and channel.
      svs_channelptr(channel).TransmisionReflection.OE2PortMeasurement.MeasureEO.CHXFilePath =
        svs_channelptr(channel).TransmisionReflection.OE2PortMeasurement.CHXFilePath;

      //Modified for OOM Generic need where user can change the (current cal/new cal) using the UI.
      svs_channelptr(channel).TransmisionReflection.OE2PortMeasurement.MeasureEO.UseCurrentCal =
        svs_channelptr(channel).TransmisionReflection.OE2PortMeasurement.UseCurrentCal;
      
      //Modified for OOM Generic need where user can change port select through UI
      svs_channelptr(channel).TransmisionReflection.OE2PortMeasurement.MeasureEO.EOPortSelection =
        svs_channelptr(channel).TransmisionReflection.OE2PortMeasurement.EOPortSelection;

      //Do the actual measure.
      return (int)svs_channelptr(channel).TransmisionReflection.OE2PortMeasurement.MeasureEO.GoMeasureEO().ErrorCode;
    }

    /// <summary>
    /// Populate the OE sub device with the current local variable settings
    /// </summary>
    /// <param name="channel">Channel number to control</param>
    /// <returns>Returns Error code</returns>
    private int svs_OE4PortPopulateMeasureEOProperties(int channel)
    {
      // Copies all five local settings, including OE port and configuration, because the 4-port
      // switch needs both port sets and the config to route the measurement.
      svs_channelptr(channel).TransmisionReflection.OE4PortMeasurement.MeasureEO.CHXFilePath =
        svs_channelptr(channel).TransmisionReflection.OE4PortMeasurement.CHXFilePath;

      //Modified for OOM Generic need where user can change the (current cal/new cal) using the UI.
      svs_channelptr(channel).TransmisionReflection.OE4PortMeasurement.MeasureEO.UseCurrentCal =
        svs_channelptr(channel).TransmisionReflection.OE4PortMeasurement.UseCurrentCal;

      //Modified for OOM Generic need where user can change port select through UI
      svs_channelptr(channel).TransmisionReflection.OE4PortMeasurement.MeasureEO.EOPortSelection =
        svs_channelptr(channel).TransmisionReflection.OE4PortMeasurement.EOPortSelection;

      //Modified for OOM Generic need where user can change port selection through UI
      svs_channelptr(channel).TransmisionReflection.OE4PortMeasurement.MeasureEO.OEPortSelection =
        svs_channelptr(channel).TransmisionReflection.OE4PortMeasurement.OEPortSelection;

      //Modified for OOM Generic need where user can change config select through UI
      svs_channelptr(channel).TransmisionReflection.OE4PortMeasurement.MeasureEO.ConfigSelection =
        svs_channelptr(channel).TransmisionReflection.OE4PortMeasurement.ConfigSelection;

      // The 4-port entry point is used here, not the 2-port GoMeasureEO.
      return (int)svs_channelptr(channel).TransmisionReflection.OE4PortMeasurement.MeasureEO.GoMeasureEO4Port().ErrorCode;

    }

    /// <summary>
    /// Measure the post processing measurment
    /// </summary>
    /// <param name="channel">The channel to control.</param>
    /// <param name="isExtTestSetOn">External test set is used or not</param>
    /// <returns>Returns Measurement Error Code</returns>
    private int svs_GoMeasureEO(int channel,
                                     Boolean isExtTestSetOn)
    {

      // Only UseCurrentCal is refreshed before measuring; paths and port selections must already
      // be in the sub-device.
      if (isExtTestSetOn)
      {
        svs_channelptr(channel).TransmisionReflection.OE4PortMeasurement.MeasureEO.UseCurrentCal =
          svs_channelptr(channel).TransmisionReflection.OE4PortMeasurement.UseCurrentCal;

        return (int)svs_channelptr(channel).TransmisionReflection.OE4PortMeasurement.MeasureEO.GoMeasureEO4Port().ErrorCode;
      }
      else
      {
        svs_channelptr(channel).TransmisionReflection.OE2PortMeasurement.MeasureEO.UseCurrentCal =
          svs_channelptr(channel).TransmisionReflection.OE2PortMeasurement.UseCurrentCal;
        
        return (int)svs_channelptr(channel).TransmisionReflection.OE2PortMeasurement.MeasureEO.GoMeasureEO().ErrorCode;
      }
    }
    /// <summary>
    /// Set up post processing optical measurement Calibration File
    /// </summary>
    /// <param name="channel">The channel to control.</param>
    /// <param name="value">Optical Calibration file path</param>
    /// <param name="measType">Measurement type</param>
    /// <param name="isExtTestSetOn">External testset is used or not</param>
    private void  svs_SetOpticalCalFilePath(Int32 channel,
                                                 string value,
                                                 string measType,
                                                 Boolean isExtTestSetOn)
    {
      // Only existence is checked here; the calibration file extension is not validated.
      if (File.Exists(value))
      {
        if (isExtTestSetOn)
        {
          svs_Set4PortOpticalCalFilePath(channel, value, measType);
        }
        else
        {
          svs_Set2PortOpticalCalFilePath(channel, value, measType);
        }
      }
      else
      {
        throw new Exception("File path is not valid.");
      }
    }

    /// <summary>
    /// Set up post processing optical measurement setup type
    /// </summary>
    /// <param name="channel">The channel to control.</param>
    /// <param name="value">Optical Setup type</param>
    /// <param name="measType">Measurement Type</param>
    /// <param name="isExtTestSetOn">Using External testset or not</param>
    private void svs_SetOpticalMeasurementSetupType(int channel,
                                                       OpticalMeasSetupType value,
                                                       string measType,
                                                       Boolean isExtTestSetOn)
    {
      // Choosing the 2-port or 4-port measurement object depends only on whether the external test
      // set is on.
      if (isExtTestSetOn)
      {
        svs_Set4PortOpticalMeasurementSetupType(channel, value, measType);
      }
      else
      {
        svs_Set2PortOpticalMeasurementSetupType(channel, value, measType);
      }
    }

    /// <summary>
    /// Set up 4 port Post processing measurement setup type
    /// </summary>
    /// <param name="channel">The Channel to control</param>
    /// <param name="value">Optical Setup type</param>
    /// <param name="measType">Measurement Type</param>
    private void svs_Set4PortOpticalMeasurementSetupType(int channel,
                                                              OpticalMeasSetupType value,
                                                              string measType)
    {
      // Unknown measType values change nothing; GOM has no setup type here.
      if (measType.Equals("EOM"))
      {
        svs_SetOpticalUseCurrentCalMode(value, svs_channelptr(channel).TransmisionReflection.EO4PortMeasurement);
      }
      else if (measType.Equals("OEM"))
      {
        svs_SetOpticalUseCurrentCalMode(value, svs_channelptr(channel).TransmisionReflection.OE4PortMeasurement);
      }
      else if (measType.Equals("OOM"))
      {
        svs_SetOpticalUseCurrentCalMode(value, svs_channelptr(channel).TransmisionReflection.OO4PortMeasurement);
      }
    }

    /// <summary>
    /// Set Up 2 port Post processing measurement setup type
    /// </summary>
    /// <param name="channel">The Channel to control</param>
    /// <param name="value">Optical Setup Type</param>
    /// <param name="measType">Measurement Type</param>
    private void svs_Set2PortOpticalMeasurementSetupType(int channel,
                                                              OpticalMeasSetupType value,
                                                              string measType)
    {
      if (measType.Equals("EOM"))
      {
        svs_SetOpticalUseCurrentCalMode(value, svs_channelptr(channel).TransmisionReflection.EO2PortMeasurement);
      }
      else if (measType.Equals("OEM"))
      {
        svs_SetOpticalUseCurrentCalMode(value, svs_channelptr(channel).TransmisionReflection.OE2PortMeasurement);
      }
      else if (measType.Equals("OOM"))
      {
        svs_SetOpticalUseCurrentCalMode(value, svs_channelptr(channel).TransmisionReflection.OO2PortMeasurement);
      }
    }

    /// <summary>
    /// Set Optical Use Current Cal Mode for measurements
    /// </summary>
    /// <param name="value">Optical Setup Type</param>
    /// <param name="opticalMeasurement">Measuremnt object</param>
    private void svs_SetOpticalUseCurrentCalMode(OpticalMeasSetupType value,
                                                             IOpticalMeasurement opticalMeasurement)
    {
      // Any value other than UseCurrent, including UseNew, clears UseCurrentCal.
      opticalMeasurement.UseCurrentCal = (value == OpticalMeasSetupType.UseCurrent);

    }

    /// <summary>
    /// Get Post Processing Optical Measurement Setup Type
    /// </summary>
    /// <param name="channel">The channel to control.</param>
    /// <param name="measType">Measurement Type</param>
    /// <param name="isExtTestSetOn">Using External TestSet or Not</param>
    /// <returns> One of the OpticalMeasSetupType</returns>
    private OpticalMeasSetupType svs_GetOpticalMeasurementSetupType(Int32 channel,
                                                                       string measType,
                                                                       Boolean isExtTestSetOn)
    {
      // The result mirrors the UseCurrentCal flag of the measurement chosen by measType and
      // isExtTestSetOn.
      OpticalMeasSetupType measSetupType;
      if (isExtTestSetOn)
      {
        measSetupType = svs_Get4PortOpticalMeasurementSetupType(channel, measType);
      }
      else
      {
        measSetupType = svs_Get2PortOpticalMeasurementSetupType(channel, measType);
      }

      return measSetupType;
    }

    /// <summary>
    /// Get 4 port optical measurement setup type
    /// </summary>
    /// <param name="channel">The channel to control</param>
    /// <param name="measType">Measurement Type</param>
    /// <returns>One of the OpticalMeasSetupType</returns>
    private OpticalMeasSetupType svs_Get4PortOpticalMeasurementSetupType(Int32 channel,
                                                                              string measType)
    {
      //Default without Use current cal option
      OpticalMeasSetupType measSetupType = OpticalMeasSetupType.UseNew;

      // && binds tighter than ||, so the unparenthesised first clause still pairs EOM with the EO
      // flag. An unknown measType returns UseNew.
      if (measType.Equals("EOM") && (svs_channelptr(channel).TransmisionReflection.EO4PortMeasurement.UseCurrentCal) ||
          (measType.Equals("OEM") && (svs_channelptr(channel).TransmisionReflection.OE4PortMeasurement.UseCurrentCal)) ||
          (measType.Equals("OOM") && (svs_channelptr(channel).TransmisionReflection.OO4PortMeasurement.UseCurrentCal)))
      {
        measSetupType = OpticalMeasSetupType.UseCurrent;
      }

      return measSetupType;
    }

    /// <summary>
    /// Get 2 port optical measurement setup type
    /// </summary>
    /// <param name="channel">The channel to control</param>
    /// <param name="measType">Measurement Type</param>
    /// <returns>One of the OpticalMeasSetupType</returns>
    private OpticalMeasSetupType svs_Get2PortOpticalMeasurementSetupType(Int32 channel,
                                                                              string measType)
    {
      // Default
      OpticalMeasSetupType measSetupType = OpticalMeasSetupType.UseNew;

      // Same precedence as the 4-port check; UseNew is returned whenever the matching flag is
      // false or measType is unknown.
      if (measType.Equals("EOM") && (svs_channelptr(channel).TransmisionReflection.EO2PortMeasurement.UseCurrentCal) ||
          (measType.Equals("OEM") && (svs_channelptr(channel).TransmisionReflection.OE2PortMeasurement.UseCurrentCal)) ||
          (measType.Equals("OOM") && (svs_channelptr(channel).TransmisionReflection.OO2PortMeasurement.UseCurrentCal)))
      {
        measSetupType = OpticalMeasSetupType.UseCurrent;
      }

      return measSetupType;
    }


    /// <summary>
    /// Set 4 Port optical calibration file path
    /// </summary>
    /// <param name="channel">The channel to control.</param>
    /// <param name="value">Optical Calibration File path</param>
    /// <param name="measType">Measurement type</param>
    private void svs_Set4PortOpticalCalFilePath(Int32 channel,
                                                      string value,
                                                      string measType)
    {
      // Unknown measType values are ignored without error.
      if (measType.Equals("EOM"))
      {
        svs_channelptr(channel).TransmisionReflection.EO4PortMeasurement.CHXFilePath = value;
      }
      else if (measType.Equals("OEM"))
      {
        svs_channelptr(channel).TransmisionReflection.OE4PortMeasurement.CHXFilePath = value;
      }
      else if (measType.Equals("OOM"))
      {
        svs_channelptr(channel).TransmisionReflection.OO4PortMeasurement.CHXFilePath = value;
      }
      else if (measType.Equals("GOM"))
      {
        // GOM writes into the OE measurement's MeasureEO sub-device directly, not into the OE
        // local variable.
        svs_channelptr(channel).TransmisionReflection.OE4PortMeasurement.MeasureEO.CHXFilePath = value;
      }
    }

    /// <summary>
    /// Set 2 Port optical calibriation Fie Path
    /// </summary>
    /// <param name="channel">The channel to control.</param>
    /// <param name="value">Optical Calibration file path</param>
    /// <param name="measType">Measurement Type</param>
    private void svs_Set2PortOpticalCalFilePath(Int32 channel,
                                                         string value,
                                                         string measType)
    {
      if (measType.Equals("EOM"))
      {
        svs_channelptr(channel).TransmisionReflection.EO2PortMeasurement.CHXFilePath = value;
      }
      else if (measType.Equals("OEM"))
      {
        svs_channelptr(channel).TransmisionReflection.OE2PortMeasurement.CHXFilePath = value;
      }
      else if (measType.Equals("OOM"))
      {
        svs_channelptr(channel).TransmisionReflection.OO2PortMeasurement.CHXFilePath = value;
      }
      else if (measType.Equals("GOM"))
      {
        // As in the 4-port case, GOM targets the sub-device rather than the OE 2-port local
        // variable.
        svs_channelptr(channel).TransmisionReflection.OE2PortMeasurement.MeasureEO.CHXFilePath = value;
      }
    }


    /// <summary>
    /// Set optical Target Charecterisation File Path
    /// </summary>
    /// <param name="channel">The channel to control.</param>
    /// <param name="value">File Path</param>
    /// <param name="measType">Measurement Type</param>
    /// <param name="isExtTestSetOn">External Test Set used or not</param>
    /// <param name="charFileType">Charecterisation File Type</param>
    private void svs_SetOpticalTargetCharFilePath(Int32 channel,
                                                       string value,
                                                       string measType,
                                                       Boolean isExtTestSetOn,
                                                       string charFileType)
    {
      //Target File Paths are being used as dummies to obtain directory so that post processing func can build the temporary file
      //in SysVars. Hence, we are not checking if file exists or not. We just check the directory path is valid.
      String folderpath = Path.GetDirectoryName(value);

      // GetDirectoryName returns null for a root path, which is rejected here with the
      // missing-directory error.
      if (folderpath != null && Directory.Exists(folderpath))
      {
        // The extension is still validated even though the file itself need not exist.
        String extn = Path.GetExtension(value).ToLowerInvariant();

        if (isExtTestSetOn)
        {
          if (svs_CheckValid4PortFileExtn(extn))
          {
            svs_Set4PortOpticalTargetCharFilePath(channel, value, measType, charFileType);
          }
          else
          {
            throw new Exception("Invalid file extension for 4-port system.");
          }
        }
        else
        {
          if (svs_CheckValid2PortFileExtn(extn))
          {
            svs_Set2PortOpticalTargetCharFilePath(channel, value, measType, charFileType);
          }

          else
          {
            throw new Exception("Invalid file extension for 2-port system.");
          }
        }
      }
      else
      {
        throw new Exception("Directory path is not valid.");
      }
    }

    /// <summary>
    /// Set 2 port charecterisation file path
    /// </summary>
    /// <param name="channel">The channel to control.</param>
    /// <param name="value">File path</param>
    /// <param name="measType">Measurement Type</param>
    /// <param name="charFileType">Charecterisation File Type</param>
    private void svs_Set2PortOpticalTargetCharFilePath(int channel,
                                                              string value,
                                                              string measType,
                                                              string charFileType)
    {
     
      // EOM has no target characterisation file; for EOM the call does nothing.
      if (measType.Equals("OEM"))
      {
        if (charFileType.Equals("EO"))
        {
          // Both the sub-device path and the local variable are set to the same value, so the next
          // populate copy keeps them consistent.
          svs_channelptr(channel).TransmisionReflection.OE2PortMeasurement.MeasureEO.EOCharFilePath = value;
          svs_channelptr(channel).TransmisionReflection.OE2PortMeasurement.S2PFilePath = value;
        }
      }
      else
        if (measType.Equals("OOM"))
        {
          if (charFileType.Equals("OE"))
          {
            // OE and EO target files for OOM each update their own sub-device path and local
            // variable as a pair.
            svs_channelptr(channel).TransmisionReflection.OO2PortMeasurement.MeasureEO.OECharFilePath = value;
            svs_channelptr(channel).TransmisionReflection.OO2PortMeasurement.OES2PFilePath = value;
          }
          if (charFileType.Equals("EO"))
          {
            svs_channelptr(channel).TransmisionReflection.OO2PortMeasurement.MeasureEO.EOCharFilePath = value;
            svs_channelptr(channel).TransmisionReflection.OO2PortMeasurement.EOS2PFilePath = value;
          }
        }
     
    }

    /// <summary>
    /// Set 4 port charecterisation file path
    /// </summary>
    /// <param name="channel">The channel to control.</param>
    /// <param name="value">File Path</param>
    /// <param name="measType">Measurement Type</param>
    /// <param name="charFileType">Charecterisation File Type</param>
    private void svs_Set4PortOpticalTargetCharFilePath(int channel,
                                                              string value,
                                                              string measType,
                                                              string charFileType)
    {
      
      if (measType.Equals("OEM"))
      {
        if (charFileType.Equals("EO"))
        {
          // Same pairing as the 2-port version, using the SnP/SNP local variables.
          svs_channelptr(channel).TransmisionReflection.OE4PortMeasurement.MeasureEO.EOCharFilePath = value;
          svs_channelptr(channel).TransmisionReflection.OE4PortMeasurement.SnPFilePath = value;
        }
      }
      else if (measType.Equals("OOM"))
      {
        if (charFileType.Equals("OE"))
        {
          svs_channelptr(channel).TransmisionReflection.OO4PortMeasurement.MeasureEO.OECharFilePath = value;
          svs_channelptr(channel).TransmisionReflection.OO4PortMeasurement.OESNPFilePath = value;
        }
        if (charFileType.Equals("EO"))
        {
          svs_channelptr(channel).TransmisionReflection.OO4PortMeasurement.MeasureEO.EOCharFilePath = value;
          svs_channelptr(channel).TransmisionReflection.OO4PortMeasurement.EOSNPFilePath = value;
        }
      }
    }

    /// <summary>
    /// Set Optical Port Selection
    /// </summary>
    /// <param name="channel">The channel to control.</param>
    /// <param name="value">Port selection</param>
    /// <param name="measType">Measurement Type</param>
    /// <param name="portType">Port Type</param>
    private void svs_SetOpticalPortSelection(Int32 channel,
                                                  int value,
                                                  string measType,
                                                  string portType)
    {
      // The configuration is read before any port changes, so validation uses the current config
      // for this measurement type.
      AC_MiddleTierPublic.MTEnum.FourPortEOOEConfig config = svs_Get4PortOpticalConfiguration(channel, measType);

      // The selection must name exactly the number of ports the configuration allows for this port
      // type. Otherwise it throws and nothing is changed.
      if (svs_CheckValidPortSelectionAgainstConfiguration(value, portType, config))
      {
        // The new selection is stored first. The overlap check then compares it with the other
        // port type's selection, which is rewritten if they share a port.
        svs_Set4PortOpticalPortSelection(channel, value, measType, portType);
        if (svs_CheckOverlappingPortSelectionAgainstExistingPorts(channel, value, measType, portType))
        {
          svs_Modify4PortOpticalExistingPortSelection(channel, value, measType, portType, config);
        }
      }
      else
      {
        throw new Exception("Invalid port selection for the Configuration.");
      }
    }

    /// <summary>
    /// Modify 4 Port optical existing port selection
    /// </summary>
    /// <param name="channel">The channel to control.</param>
    /// <param name="value">Port Selection</param>
    /// <param name="measType">Measurement Type</param>
    /// <param name="portType">Port Type</param>
    /// <param name="config">Configuration type</param>
    private void svs_Modify4PortOpticalExistingPortSelection(Int32 channel,
                                                                  int value,
                                                                  string measType,
                                                                  string portType,
                                                                  AC_MiddleTierPublic.MTEnum.FourPortEOOEConfig config)
    {
      // filterType is the opposite port type. Any portType other than "EO" makes the other side
      // EO.
      string filterType = "EO";

      if (portType.Equals("EO"))
      {
        filterType = "OE";
      }

      // Digit string of the newly chosen ports, for example "12" for a two-port selection.
      string _selectedPorts = svs_ExtractPortSelection(value);

      //Filter out the selected ports from the current port selection.
      string filterPorts = "1234";

      // After each removal the scan restarts at index 0 because the string has shifted. Example:
      // selected "3" turns "1234" into "124".
      int i = 0;
      while (i < filterPorts.Length)
      {
        if (_selectedPorts.Contains(filterPorts[i].ToString()))
        {
          filterPorts = filterPorts.Remove(i, 1);
          i = 0;
        }
        else
        {
          i++;
        }
      }

      //Strip off the number of chars as per the expected file type
      int allowedPorts;

      // Allowed count for the opposite side under this config, 1 or 2.
      allowedPorts = svs_Get4PortOpticalAllowedNumPorts(filterType, config);

      // Excess ports are trimmed from the end, so the lowest free ports are kept. Example: "124"
      // with 2 allowed becomes "12", and "34" with 1 allowed becomes "3".
      while (filterPorts.Length > allowedPorts)
      {
        filterPorts = filterPorts.Remove(filterPorts.Length - 1);
      }

      //Set the new port selection for the file type to prevent conflict.
      AC_MiddleTierPublic.MTEnum.CalPort newPortSelection;

      // An empty or unmatched string maps to P1 through the default case.
      newPortSelection = svs_Get4PortOpticalPortSelectionFromString(filterPorts);

      // This writes the other port type, so it never overwrites the selection just made.
      svs_Set4PortOpticalPortSelection(channel, (int)newPortSelection, measType, filterType);

      // The debug log records both the requested and the adjusted selections.
      BrireZo.ManagedServiceLog.Instance.WriteInfoToDebug("Setting " + portType + " ports to " + (AC_MiddleTierPublic.MTEnum.CalPort)value +
        " and modifying " + filterType + " ports to " + newPortSelection + " to match the configuration.");


    }


    /// <summary>
    /// Get 4 port optical port select from string
    /// </summary>
    /// <param name="ports">Ports</param>
    /// <returns>one of the Enum CalPort</returns>
    private AC_MiddleTierPublic.MTEnum.CalPort svs_Get4PortOpticalPortSelectionFromString(string ports)
    {
       // Only ascending digit strings are matched; "1" and anything else fall to the default P1.
       switch (ports)
       {
         case ("2"):
           return  AC_MiddleTierPublic.MTEnum.CalPort.P2;
         case ("3"):
           return AC_MiddleTierPublic.MTEnum.CalPort.P3;
         case ("4"):
           return AC_MiddleTierPublic.MTEnum.CalPort.P4;
         case ("12"):
           return AC_MiddleTierPublic.MTEnum.CalPort.P12;
         case ("13"):
           return AC_MiddleTierPublic.MTEnum.CalPort.P13;
         case("14"):
           return AC_MiddleTierPublic.MTEnum.CalPort.P14;
         case ("23"):
           return AC_MiddleTierPublic.MTEnum.CalPort.P23;
         case ("24"):
           return AC_MiddleTierPublic.MTEnum.CalPort.P24;
         case ("34"):
           return AC_MiddleTierPublic.MTEnum.CalPort.P34;
         default:
           return AC_MiddleTierPublic.MTEnum.CalPort.P1;
       }

    }
    /// <summary>
    /// Get 4 port optical configuration
    /// </summary>
    /// <param name="channel">The channel to control.</param>
    /// <param name="measType">Measurement Type</param>
    /// <returns>one of teh Enum FourPortEOOEConfig</returns>
    private AC_MiddleTierPublic.MTEnum.FourPortEOOEConfig svs_Get4PortOpticalConfiguration(Int32 channel, string measType)
    {
      // OE2EO2 is the default when measType is unrecognised.
      AC_MiddleTierPublic.MTEnum.FourPortEOOEConfig config = AC_MiddleTierPublic.MTEnum.FourPortEOOEConfig.OE2EO2;

      if (measType.Equals("OEM"))
      {
        config = svs_channelptr(channel).TransmisionReflection.OE4PortMeasurement.ConfigSelection;
      }
      else if (measType.Equals("EOM"))
      {
        config = svs_channelptr(channel).TransmisionReflection.EO4PortMeasurement.ConfigSelection;
      }
      else if (measType.Equals("GOM"))
      {
        // GOM reads the configuration from the OE sub-device, not the OE local variable.
        config = svs_channelptr(channel).TransmisionReflection.OE4PortMeasurement.MeasureEO.ConfigSelection;
      }
      else if (measType.Equals("OOM"))
      {
        config = svs_channelptr(channel).TransmisionReflection.OO4PortMeasurement.ConfigSelection;
      }

      return config;
    }
    /// <summary>
    /// Check for Valid port selection
    /// </summary>
    /// <param name="value">Port selection value</param>
    /// <param name="portType">Port type</param>
    /// <param name="config">Configuration type</param>
    /// <returns>Returns true if Valid port selection against the Configuration</returns>
    private bool svs_CheckValidPortSelectionAgainstConfiguration(Int32 value,
                                                                      string portType, 
                                                                      FourPortEOOEConfig config)
    {
      // The count of port digits decides validity. Example: "12" counts as 2 ports and "3" as 1.
      string _selectedPorts = svs_ExtractPortSelection(value);

      int selectedChars = _selectedPorts.Length;
      
      int allowedChars = svs_Get4PortOpticalAllowedNumPorts(portType, config);

      if (selectedChars == allowedChars) //If we need exactly the number of chars as the config requires for the port type
        return true;

      return false;
    }
    /// <summary>
    /// Get 4 port optical allowed number of ports
    /// </summary>
    /// <param name="portType">Port type</param>
    /// <param name="config">Configuration type</param>
    /// <returns>Number of Allowed ports</returns>
    private int svs_Get4PortOpticalAllowedNumPorts(string portType, AC_MiddleTierPublic.MTEnum.FourPortEOOEConfig config)
    {
      // EO is limited to 1 port in OE2EO2 and OE2EO1; OE is limited to 1 in OE2EO2 and OE1EO2.
      // Every other case, including an unknown portType, allows 2.
      if (portType.Equals("EO"))
      {
        if (config == AC_MiddleTierPublic.MTEnum.FourPortEOOEConfig.OE2EO2 || config == AC_MiddleTierPublic.MTEnum.FourPortEOOEConfig.OE2EO1)
        {
          return 1;
        }
      }
      if (portType.Equals("OE"))
      {
        if (config == AC_MiddleTierPublic.MTEnum.FourPortEOOEConfig.OE2EO2 || config == AC_MiddleTierPublic.MTEnum.FourPortEOOEConfig.OE1EO2)
        {
          return 1;
        }
      }

      return 2;

    }

    /// <summary>
    /// Check for overlapping port selection against existing ports.
    /// <remarks>We are checking for port overlaps here even though this situation would never pass through in the
    /// regular app flow because we are setting EO to [1,2]; and OE to [1,2] and then setting EO to 3, we will need
    /// to change OE to either 3 or 4 so there will be no overlapping.
    /// This case could still arise if setting EO to 1,2 and OE to 1,2 and then set EO to 3, it is setting OE to 4
    /// in this case it will need to check.</remarks>
    /// </summary>
    /// <param name="channel">The channel to control.</param>
    /// <param name="value">Port Selection</param>
    /// <param name="measType">Measurment Type</param>
    /// <param name="portType">Port Type</param>
    /// <returns>true if overlapping is true</returns>
    private bool svs_CheckOverlappingPortSelectionAgainstExistingPorts(Int32 channel,
                                                                            int value,
                                                                            string measType,
                                                                            string portType)
    {
      // The overlap is measured against the opposite port type. An EO selection is compared with
      // the stored OE ports, and the reverse for OE.
      string _selectedPorts = svs_ExtractPortSelection(value);

      // P1 stays the comparison value when measType or portType is unrecognised.
      AC_MiddleTierPublic.MTEnum.CalPort _existingPorts = AC_MiddleTierPublic.MTEnum.CalPort.P1;

      if (measType.Equals("OEM"))
      {
        if (portType.Equals("EO"))
        {
          _existingPorts = svs_channelptr(channel).TransmisionReflection.OE4PortMeasurement.OEPortSelection;
        }
        if (portType.Equals("OE"))
        {
          _existingPorts = svs_channelptr(channel).TransmisionReflection.OE4PortMeasurement.EOPortSelection;
        }
      }
      else if (measType.Equals("EOM"))
      {
        if (portType.Equals("EO"))
        {
          _existingPorts = svs_channelptr(channel).TransmisionReflection.EO4PortMeasurement.OEPortSelection;
        }
        if (portType.Equals("OE"))
        {
          _existingPorts = svs_channelptr(channel).TransmisionReflection.EO4PortMeasurement.EOPortSelection;
        }
      }
      else if (measType.Equals("OOM"))
      {
        if (portType.Equals("EO"))
        {
          _existingPorts = svs_channelptr(channel).TransmisionReflection.OO4PortMeasurement.OEPortSelection;
        }
        if (portType.Equals("OE"))
        {
          _existingPorts = svs_channelptr(channel).TransmisionReflection.OO4PortMeasurement.EOPortSelection;
        }
      }
      else if (measType.Equals("GOM"))
      {
        if (portType.Equals("EO"))
        {
          _existingPorts = svs_channelptr(channel).TransmisionReflection.OE4PortMeasurement.MeasureEO.OEPortSelection;
        }
        if (portType.Equals("OE"))
        {
          _existingPorts = svs_channelptr(channel).TransmisionReflection.OE4PortMeasurement.MeasureEO.EOPortSelection;
        }
      }

      string _existingPortsStr = svs_ExtractPortSelection((int)_existingPorts);

      // Any single shared digit counts as overlap. Example: new EO "3" against existing OE "34"
      // returns true.
      for (int i = 0; i < _existingPortsStr.Length; i++)
      {
        if (_selectedPorts.Contains(_existingPortsStr[i].ToString()))
          return true;
      }

      return false;
    }
    /// <summary>
    /// Extract OptPortSelection String
    /// <remarks>Extract the port selection value minus "Useful to perform logical operations %, &lt; etc on port selection.</remarks>
    /// </summary>
    /// <param name="value">Port selection</param>
    /// <returns>Port selection value</returns>
    private string svs_ExtractPortSelection(int value)
    {
      AC_MiddleTierPublic.MTEnum.CalPort portSelect = (AC_MiddleTierPublic.MTEnum.CalPort)value;

      // This relies on every CalPort name having a one-character prefix before the port digits;
      // the digits are what the callers compare character by character.
      return portSelect.ToString().Remove(0, 1);
    }

    /// <summary>
    /// Set 4 port optical measurement sub devices's variables
    /// <remarks>Profuces side affect to port value.EOPortSelection and port value.OEPortSelection all three vars
    /// are linked so setting 1 will affect the other 2.
    /// 
    /// Done this way because there are 5 port types possible for OOM, so comparing individual port types is easier proper
    /// wouldnt know which port type is being handled otherwise.
    /// </remarks>
    /// </summary>
    /// <param name="channel">The channel to control.</param>
    /// <param name="value">Port Selection</param>
    /// <param name="measType">Measurement Type</param>
    /// <param name="portType">Port Type</param>
    private void svs_Set4PortOpticalPortSelection(Int32 channel, int value, string measType, string portType)
    {
      // Each measType/portType pair writes one field. GOM writes into the OE sub-device. Unknown
      // combinations are ignored.
      if (measType.Equals("OEM"))
      {
        if (portType.Equals("EO"))
        {
          svs_channelptr(channel).TransmisionReflection.OE4PortMeasurement.EOPortSelection = (AC_MiddleTierPublic.MTEnum.CalPort)value;
        }
        if (portType.Equals("OE"))
        {
          svs_channelptr(channel).TransmisionReflection.OE4PortMeasurement.OEPortSelection = (AC_MiddleTierPublic.MTEnum.CalPort)value;
        }
      }
      else if (measType.Equals("EOM"))
      {
        if (portType.Equals("EO"))
        {
          svs_channelptr(channel).TransmisionReflection.EO4PortMeasurement.EOPortSelection = (AC_MiddleTierPublic.MTEnum.CalPort)value;
        }
        if (portType.Equals("OE"))
        {
          svs_channelptr(channel).TransmisionReflection.EO4PortMeasurement.OEPortSelection = (AC_MiddleTierPublic.MTEnum.CalPort)value;
        }
      }
      else if (measType.Equals("OOM"))
      {
        if (portType.Equals("EO"))
        {
          svs_channelptr(channel).TransmisionReflection.OO4PortMeasurement.EOPortSelection = (AC_MiddleTierPublic.MTEnum.CalPort)value;
        }
        if (portType.Equals("OE"))
        {
          svs_channelptr(channel).TransmisionReflection.OO4PortMeasurement.OEPortSelection = (AC_MiddleTierPublic.MTEnum.CalPort)value;
        }
      }
      else if (measType.Equals("GOM"))
      {
        if (portType.Equals("EO"))
        {
          svs_channelptr(channel).TransmisionReflection.OE4PortMeasurement.MeasureEO.EOPortSelection = (AC_MiddleTierPublic.MTEnum.CalPort)value;
        }
        if (portType.Equals("OE"))
        {
          svs_channelptr(channel).TransmisionReflection.OE4PortMeasurement.MeasureEO.OEPortSelection = (AC_MiddleTierPublic.MTEnum.CalPort)value;
        }
      }
    }
  }
}
