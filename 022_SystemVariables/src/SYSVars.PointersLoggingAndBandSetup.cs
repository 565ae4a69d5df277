using System;
using System.Text;

using System.Threading;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.VNAException;
using AC_MiddleTierPublic.Sweep;

using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;
using System.Timers;
using System.Net.NetworkInformation;
using NetworkSetup = AC_MiddleTierPublic.INetworkConfiguration;


namespace SystemVariables
{
public partial class SYSVars
{
	//this routine just does the actual device validation without mixing device type with match
	private bool svs_ValidateDeviceAndMeasure (AC_MiddleTierPublic.PostProcessing.IRFCalibrator rfCal, int channel, int port, AC_MiddleTierPublic.MTEnum.CalNum cal, int devicenum, 
		AC_MiddleTierPublic.MTEnum.LRXDeviceType deviceType, ref string errorMessage)
	{
		bool IsGood = true;
		
		// Check if there's such device exist
		// Checking if the device is match
		int numband = rfCal.LRXParams.LRXSubSetCollections[cal].NumBands;
		// First, check if device number is in the bounds of the device number for the current select calibration
		if (!svs_ValidateDeviceAgainstNumBands (numband, devicenum, ref errorMessage))
			return false;

		// If it is, then check the device configuration for the current select calibration
		AC_MiddleTierPublic.PostProcessing.Calibration.ILRXDeviceCollection LRXDevices = rfCal.LRXParams.LRXSubSetCollections[cal].LRXDevice ;

		if (deviceType == AC_MiddleTierPublic.MTEnum.LRXDeviceType.MATCH)
		{
			if (LRXDevices[(AC_MiddleTierPublic.MTEnum.LRXDevicesNum)devicenum].Type == AC_MiddleTierPublic.MTEnum.LRXDeviceType.MATCH)
				svs_rfcalibratorptr(channel).MeasureDeviceMatch((AC_MiddleTierPublic.MTEnum.PortNumberEnum)(port - 1), (AC_MiddleTierPublic.MTEnum.LRXDevicesNum)devicenum);
			else
			{
				errorMessage = "Invalid command. Device type is not Match...";
				return false;
			}
		}
		else
		{
			if (LRXDevices[(AC_MiddleTierPublic.MTEnum.LRXDevicesNum)devicenum].Type == AC_MiddleTierPublic.MTEnum.LRXDeviceType.LINE)
				svs_rfcalibratorptr(channel).MeasureDeviceLine((AC_MiddleTierPublic.MTEnum.TransmissionPort)port, (AC_MiddleTierPublic.MTEnum.LRXDevicesNum)devicenum);
			else
			{
				errorMessage = "Invalid command. Device type is not Line...";
				return false;
			}
		}	
		return IsGood;
	}
	private bool svs_validatePortNumberWithCalType (AC_MiddleTierPublic.MTEnum.TransmissionPort ports, int port)
	{
		//used to validate the port parameter coming in from the driver code
		if ((int)ports/10 == (int)port || (int)ports%10 == (int)port)
			return true;
		else return false;
	}
	public AC_MiddleTierPublic.PostProcessing.Calibration.IThruRecipModel svs_soltportpairptr(int channel, int portpair)
	{
		AC_MiddleTierPublic.PostProcessing.Calibration.IThruRecipModel tptrx;

		//just a gateway for tools to use to get a trx ptr
		tptrx = svs_rfcalibratorptr(channel).SolxParams.TransmissionPorts[(AC_MiddleTierPublic.MTEnum.TransmissionPort)portpair];

		return tptrx;
	}
	public ISystemPort svs_sysportptr(int port)
	{
		//just a gateway for tools to use
		//minus one cause port cols are 0 based
		ISystemPort sysport = mts.SystemPortCollection[(AC_MiddleTierPublic.MTEnum.PortNumberEnum)(port - 1)];

		return sysport;
	}
	public void svs_SetSimulatedCal (int channel, string value)
	{
		//a function used by sweepvarablels which uses variables to control the simulated cal
		//make sure we have requested channel object
		svs_setactivchannel(channel);

		//derive from CBase, CBase has the SimulateCalibration function
		svs_rfcalibratorptr(channel).SimulateCalibration (value);
	}


	public IMultipleSourceControl svs_mscptr(int channel)
	{
		IMultipleSourceControl ptr = svs_channelptr(channel).CurrentApplication.MultipleSource;

		return ptr;
	}
	public IMultipleSrcBand svs_msbptr(int channel, int band)
	{
		IMultipleSourceControl ptr = svs_mscptr(channel);

		// A band of -1 means "use the band chosen by svs_setupband"; only one band is added even
		// when the request is several past the current count.
		if (band == -1)
			band = defbandnum;
		else if (band > ptr.NumBands)
		{//addband adds band  and goes into edit mode up to the band than it adds it. zz
			ptr.AddBand();
		}//band -1

		// The returned band is band-1, so a band of 0 or a band still beyond NumBands after one
		// AddBand would index outside the collection.
		return ptr[(band - 1)];
	}
	//FUNCTION ADDED FROM CRM 336116ossw00042505
	public IMultipleSrcBand svs_msbandptr(int channel, int band, bool IsQuery)
	{
		IMultipleSourceControl ptr = svs_mscptr(channel);

		// A set command puts multiple source into define mode and records that it was on, so
		// svs_setMSdone can turn it back on when editing finishes.
		if(!IsQuery)
		{
			ptr.SetInDefineMode();
			if(IsMultipleSourceOn)
			{
				WasMultipleSourceOn = true;
			}
			IsMultipleSourceOn = false;
		}

		// -1 selects the last band and 0 is treated as band 1, so both map to a valid 0-based
		// index as long as at least one band exists.
		if (band == -1)
		{
			band = ptr.NumBands;
		}
		if (band == 0)
		{
			band = 1;
		}
		return ptr[(band - 1)];
	}

	public IMSEqnInfo svs_mseqn(int channel, int trace, int marker, int port)
	{
		// -1 for the equation source or the source selects the defaults saved by svs_setupsrcs.
		svs_checksrcs(ref marker, ref port);
		
		IMSEqnInfo ptr = svs_msbptr(channel, trace).MSEquations[(MSEqnSrc)marker][(SrcEnum)port];

		return ptr;
	}
	public IMSEqnInfo svs_msbandeqn (int channel, int trace, int marker, int port, bool IsQuery)
	{
		IMSEqnInfo ptr = svs_msbandptr(channel, trace, IsQuery).MSEquations[(MSEqnSrc)marker][(SrcEnum)port];

		return ptr;
	}
	
	public void svs_managedwritelog (Byte[] message, short device, short ltype, short category)
	{
		//see ManagedServiceLog.cs in BrireZo to see why the actual call must be made in the other project
		BrireZo.ManagedServiceLog.Instance.WriteToCajaNuevaGPIB(message, device, ltype, category);
	}

	public void svs_debugmsg (string message)
	{
		BrireZo.ManagedEventLog.Instance.WriteInfoToDebug(message);
	}
	public void svs_debugsvsmsg (string message)
	{
		message = "SVS: " + message;
		BrireZo.ManagedEventLog.Instance.WriteInfoToDebug(message);
	}
	public void svs_debugredmsg (string redmessage)
	{
		BrireZo.ManagedEventLog.Instance.WriteErrorToDebug(redmessage);
	}
	public void svs_debugredsvsmsg (string redmessage)
	{	
		redmessage = "SVS: " + redmessage;
		BrireZo.ManagedEventLog.Instance.WriteErrorToDebug(redmessage);
	}
	public NetworkInterface svs_NetworkInterface()
	{
		NetworkSetup ns = mts.NetworkSetup;

		NetworkInterface[] networkInterfaces = NetworkInterface.GetAllNetworkInterfaces();

        foreach (NetworkInterface Adapter in networkInterfaces)
        {
            if (Adapter.OperationalStatus == OperationalStatus.Up && Adapter.GetIPProperties().UnicastAddresses.Count > 0)
                if (Adapter.GetIPProperties().UnicastAddresses[0].Address.ToString() != "127.0.0.1")
                    if (Adapter.GetIPProperties().UnicastAddresses[0].Address.ToString() != "::1")
                        return Adapter;
        }
        return null;
	}
	public string svs_networkstrings (sysvarlbs whichstr)
	{
		// Selectors not handled in the switch return "Unknown".
		string ans = "Unknown";
		NetworkSetup ns = mts.NetworkSetup;

		try
		{
			switch (whichstr)
			{
			case sysvarlbs.ADRIP:
				ans = ns.InstrumentIP;
				break;
			case sysvarlbs.ADRDGW:
				ans = ns.GatewayIP;
				break;
			case sysvarlbs.ADRHW:
				ans = ns.HardwareAddress;
				break;
			case sysvarlbs.ADRSBM:
				ans = ns.SubnetMask;
				break;
			default:
				break;
			}//switch sw string

		}//try
		catch (Exception em)
		{
			throw em;
		}

		return ans;
	}
	public string svs_TenMhzRefType()
	{
		string ans = "INT";

		try
		{
			TenMHzReference t10ref = mts.TenMHzRefConnection;
			if (t10ref == AC_MiddleTierPublic.MTEnum.TenMHzReference.EXTREF)
				ans = "EXT";
		}//try
		catch (Exception)
		{
			throw;
		}

		return ans;
	}

	public string svs_CreateUSBaddress()
	{
		string ans;

		// The result is the three USB parts joined by commas, in the order V, P, S.
		ans = svs_getADRUSBV(0, 0, 0, 0, 0);
		ans += ",";
		ans += svs_getADRUSBP(0, 0, 0, 0, 0);
		ans += ",";
		ans += svs_getADRUSBS(0, 0, 0, 0, 0);

		return ans;
	}
	public string svs_CreateOptionString(bool usecomma)
	{
		string ans = "";

		// Get the option enable information from EEPOP
		if (mts.Configuration.OptionsAvailable.OptionsPresent != null)
		{
			ans = mts.Configuration.OptionsAvailable.OptionsPresent.Trim();		
			//for non-"," format, replace ',' with space
			if (!usecomma && ans != "") ans = ans.Replace(',', ' ').Trim();
			}

		// An empty or missing option list is reported as "0" in comma format and "NONE" otherwise.
		if (ans == "")
		{
			if (usecomma)
				ans = "0";
			else
				ans = "NONE";
		}

		return ans;
	}

	public int svs_setupband(int channel, int band)
	{
		IMultipleSourceControl ptr = svs_mscptr(channel);

		// Like svs_msbptr, at most one band is added here, but the requested number is still
		// stored as the default band.
		if (band > ptr.NumBands)
		{//addband adds band  and goes into edit mode up to the band than it adds it. zz
			ptr.AddBand();
		}//band -1

		defbandnum = band;
		return band;
	}
	public void svs_setupsrcs(int eqnsrc, int srcenum)
	{
		defeqnsrc = eqnsrc;
		defsrcenum = srcenum;
	}
	public void svs_checksrcs(ref int neweqnsrc, ref int newsrcenum)
	{
		if (neweqnsrc == -1) neweqnsrc = defeqnsrc;
		if (newsrcenum == -1) newsrcenum = defsrcenum;
	}
	public void svs_setfundpwrcorr(int channel, bool flatness, bool value)
	{
		bool is3739 = false;

		// The mode flag is read first, so neither correction is changed when the exception is
		// thrown.
		is3739 = svs_channelptr(channel).CurrentApplication.IsInModBB;

		if (is3739)
		{
			// This is only available in 3739 mode.
			if (flatness == true)
				svs_portptr(channel, 1).FlatTestPort.IsFundPowerRequired = value;
			else
				svs_pswpportptr(channel, 1).LinearPowerCal.IsFundPowerRequired = value;
		}
		else
		{
			throw new System.Exception ("Fundamental Power Correction is not available in non 3739 mode");
		}

		
	}

	public void svs_setEricksonPwrSensor(int channel, bool flatness, bool value)
	{
		// read back to make sure power sensor is avaiable
		if (flatness == true)
		{
			svs_portptr(channel, 1).FlatTestPort.IsUSBEricksonPowerSensorRequired = value;
			if (svs_portptr(channel, 1).FlatTestPort.IsUSBEricksonPowerSensorRequired != value)
				throw new System.Exception ("PM5 sensor is not available. ");
		}
		else
		{
			svs_pswpportptr(channel, 1).LinearPowerCal.IsUSBEricksonPowerSensorRequired = value;
			if (svs_pswpportptr(channel, 1).LinearPowerCal.IsUSBEricksonPowerSensorRequired != value)
				throw new System.Exception ("PM5 sensor is not available. ");
		}
	}

	public void svs_setrcvrstatus(int channel, AC_MiddleTierPublic.MTEnum.AppConfigType rcvrtype, bool status)
	{
		// When status is false the configuration becomes the enum's default (zero) value instead
		// of rcvrtype.
		AC_MiddleTierPublic.MTEnum.AppConfigType newconfig = new AC_MiddleTierPublic.MTEnum.AppConfigType();

		if (status == true)
		{
			newconfig = rcvrtype;
		}
		
		if(newconfig == AC_MiddleTierPublic.MTEnum.AppConfigType.MULTISOURCE)
		{
			IsMultipleSourceOn = true;
		}
	
		// *** Added setting of IsNiDevice when True the ApplicationStateHasChanged won't
		// send an End-Of-Sweep, just a Display Update. When set False the ApplicationStateHasChanged
		// will send an End-Of-Sweep. After the System command has been completed. This will prevent
		// the development of a Race Condition.
		mts.IsNiDeviceCtrl = true;

		svs_channelptr(channel).CurrentApplication.AppConfigType = newconfig;

		mts.IsNiDeviceCtrl = false;
	}


	public bool svs_reportrcvrstatus(int channel, AC_MiddleTierPublic.MTEnum.AppConfigType rcvrtype)
	{
		bool ans = false;
		AC_MiddleTierPublic.MTEnum.AppConfigType rcvr = svs_channelptr(channel).CurrentApplication.AppConfigType;

		if (rcvr == rcvrtype)
			ans = true;

		return ans;
	}
	public void svs_setMSdone(int channel)
	{
		//send down
		svs_channelptr(channel).CurrentApplication.MultipleSource.DoneEditing();
		
		if(IsMultipleSourceOn == false && WasMultipleSourceOn == true)
		{
			WasMultipleSourceOn = false;
			svs_setrcvrstatus(channel, AC_MiddleTierPublic.MTEnum.AppConfigType.MULTISOURCE, true);
		}
	}
	public void svs_setmsdefine(int channel)
	{
		//should not be needed at this time... it'll go the way of the dodo
		svs_setrcvrstatus(channel, AC_MiddleTierPublic.MTEnum.AppConfigType.MULTISOURCE, false);
		svs_channelptr(channel).CurrentApplication.MultipleSource.SetInDefineMode();
	}
	
	public void svs_set_sweeptype(int channel, AC_MiddleTierPublic.MTEnum.SweepTypeEnum swptype, bool status)
	{
		// When status is false the sweep type becomes the enum's default (zero) value.
		AC_MiddleTierPublic.MTEnum.SweepTypeEnum newswptype = new AC_MiddleTierPublic.MTEnum.SweepTypeEnum();

		if (status == true)
		{
			newswptype = swptype;
		}
		
	
		// *** Added setting of IsNiDevice when True the ApplicationStateHasChanged won't
		// send an End-Of-Sweep, just a Display Update. When set False the ApplicationStateHasChanged
		// will send an End-Of-Sweep. After the System command has been completed. This will prevent
		// the development of a Race Condition.
		// Synchronization problem: because Frequency command will send End Of Sweep. We don't want that.

		mts.IsNiDeviceCtrl = true;

		svs_channelptr(channel).CurrentApplication.SweepType = newswptype;

		mts.IsNiDeviceCtrl = false;
	}


	public bool svs_report_sweeptype(int channel, AC_MiddleTierPublic.MTEnum.SweepTypeEnum swptype)
	{
		bool ans = false;
		AC_MiddleTierPublic.MTEnum.SweepTypeEnum swp = svs_channelptr(channel).CurrentApplication.SweepType;

		if (swp == swptype)
			ans = true;

		return ans;
	}

	public string svs_convertfloat(float number, bool trimstring)
	{
		string ans = "";

		if (mts.GpibSetup.Language == AC_MiddleTierPublic.MTEnum.RemoteLanguageSel.NATIVE)
		{
			ans = string.Format("{0,19:E11}", number);
			// The E11 field is 19 wide; removing the character at index 16 drops the first of the
			// three exponent digits .NET writes, e.g. " 1.23456789012E+003" becomes "
			// 1.23456789012E+03", leaving an 18-character value.
			ans = ans.Remove(16, 1);
		}
		else
		{
			// Non-native replies use a 14-wide E6 field, e.g. 1.5f gives " 1.500000E+000".
			ans = string.Format("{0,14:E6}", number);
			if (trimstring)
				ans = ans.TrimStart(new Char[0]);
		}

		return ans;
	}

	public string svs_convertdouble(double number, bool trimstring)
	{
		string ans = string.Format("{0,19:E11}", number);

		if (mts.GpibSetup.Language != AC_MiddleTierPublic.MTEnum.RemoteLanguageSel.NATIVE)
		{
			if (trimstring)
				ans = ans.TrimStart(new Char[0]);
		}
		else//native 8646 mode
			ans = ans.Remove(16, 1);

		return ans;
	}
	public int svs_EventLogCount()
	{
		int errortotal = 0;
		bool wascleared = false;
		bool clearfailed = false;
		string datafilename = mts.SystemPath.DefaultData + "\\Temp\\OneReport.txt";
		// A 20 second timer sets timeExpired through OnTimedEvent, and svs_EventLogCounter stops
		// counting when it is set.
		ttime = new System.Timers.Timer();
		ttime.Elapsed += new ElapsedEventHandler(OnTimedEvent);
		ttime.Interval = 20000;  // 20 seconds
		timeExpired = false;
		ttime.Enabled = true;

		errortotal = svs_EventLogCounter();
		wascleared  = true;

		// After a timeout the count is retried once, following a pause; if the retry also times
		// out the count is reported as 0 and "FAILED" is logged, otherwise "Fixed".
		if (timeExpired)
		{
			wascleared = false;
			System.Threading.Thread.Sleep(SYSVars.TM10000MS);
			timeExpired = false;
			ttime.Enabled = true;
			errortotal = svs_EventLogCounter();
		}
		
		clearfailed = true;
		if (timeExpired)
		{
			clearfailed = false;
		}

		ttime.Dispose();

		string gotopro = "";

		if (!wascleared)
		{
			if (clearfailed)
				gotopro = "Fixed - ";
			else
			{
				gotopro = "FAILED - ";
				errortotal = 0;
			}

			File.AppendAllText(datafilename, gotopro + svs_getdatetimenow() + "\r\n");
		}

		return errortotal;
	}
	public int svs_EventLogCounter()
	{
		int logtotal = 0, errortotal = 0;

		try
		{
			BrireZo.ManagedServiceLog.Instance.SuspendLog();

			// The loop also stops once timeExpired is set; any exception is treated as a timeout,
			// so the count comes back as 0.
			for (logtotal = 0; logtotal < MyServiceLog.Entries.Count && !timeExpired; logtotal++)
			{
				if (MyServiceLog.Entries[logtotal].EntryType == EventLogEntryType.Error)
					errortotal++;
			}
			// RestoreLog is also called from the catch when an exception is thrown after SuspendLog.
			BrireZo.ManagedServiceLog.Instance.RestoreLog();
		}//try
		catch (Exception)
		{
			timeExpired = true;
			BrireZo.ManagedServiceLog.Instance.RestoreLog();
		}

		if (timeExpired)
		{
			errortotal = 0;
		}

		return errortotal;
	}
		
	public string svs_getdatetimenow ()
	{
		string ans = System.DateTime.Now.ToString("MM.dd.yyyy HH:mm:ss.FFF");
		
		return ans;
	}
	//CRM 336116 required: is there: DioFileSweeps_SetDateTimeNow(int addrOffset)
	public string svs_getdatetimenow24 ()
	{
		
		string ans = System.DateTime.Now.ToString("MM/dd/yyyy HH:mm");
		
		return ans;
	}
	public string svs_getdatetimenow24t ()
	{
		//CRM 336116 required: is there: DioFileSweeps_  DateTimeNow(int addrOffset)
		string ans = System.DateTime.Now.ToString("MM/dd/yyyy") + "\t" + System.DateTime.Now.ToString("HH:mm");
		
		return ans;
	}
	public void svs_writeeventlog (int logtype)
	{
		DateTime dt;
		string str = "\n.";
		char [] splitchars = str.ToCharArray();
		string [] splitstr;

		bool wasnewerrors = false;
		

		EventLog eventlog = null;

		WhichErrorLog whichlog = (WhichErrorLog)logtype;

		string writedate = System.DateTime.Now.ToString("G");

		string tempfile = mts.SystemPath.DefaultData+"\\Temp\\temp.log"; //temporary file where to filter output

			FileStream fsLog = null;
			StreamWriter reportStream = null;
			
			// The default case sits first but still only runs for values not listed; ServiceLog
			// and ErrorLog both read the service log.
			switch (whichlog)
			{
			default:
				eventlog = MyEventLog;
				BrireZo.ManagedEventLog.Instance.SuspendLog();
				break;
			case WhichErrorLog.ServiceLog:
			case WhichErrorLog.ErrorLog:
				eventlog = MyServiceLog;
				BrireZo.ManagedServiceLog.Instance.SuspendLog();
				break;
			}

			// FileMode.Create truncates any earlier temp.log, so each call holds one report only.
			fsLog = new FileStream(tempfile, FileMode.Create, FileAccess.Write);

			if (fsLog != null)
				
				reportStream = new StreamWriter(fsLog, Encoding.ASCII);

				if (reportStream != null )
				{
					switch (whichlog)
					{
					case WhichErrorLog.ServiceLog:
					case WhichErrorLog.CajaLog:
						reportStream.WriteLine(writedate);
						reportStream.WriteLine("MODEL: " + mts.Configuration.ModelType.ToString() + "  OPTIONS: " + svs_CreateOptionString(false));
						reportStream.WriteLine("SOFTWARE VER: " + mts.Configuration.VersionNumber + "  SER NUM: " + mts.Configuration.SerialNum);
						break;
					default:
						reportStream.WriteLine("ERRORLOG  " + writedate);
						break;
					}

					reportStream.WriteLine();
					wasnewerrors = false;

				foreach (EventLogEntry logentry in eventlog.Entries)
				{
					dt = logentry.TimeWritten;

					string captime = dt.ToString("G") + "  ";
								
					switch (whichlog)
					{						
					case WhichErrorLog.ServiceLog:
					case WhichErrorLog.CajaLog:
						reportStream.WriteLine(captime + logentry.Message);
						wasnewerrors = true;
						break;
					default:
						if (logentry.EntryType == EventLogEntryType.Error)
						{
							// In the error log only the text before the first newline or period of
							// each message is written.
							splitstr = logentry.Message.Split(splitchars);

							reportStream.WriteLine(captime + splitstr[0]);
							wasnewerrors = true;
						}
						break;
					}
				}
				
				// "No Errors" is written when nothing was written, including when the log is
				// empty.
				if (!wasnewerrors)
					reportStream.WriteLine("No Errors");

				reportStream.Close();
				reportStream.Dispose();
				}//empty errt

				if (fsLog != null)
          		{
              		fsLog.Close();
              		fsLog.Dispose();
          		}//empty fsLog
			
			

		// CajaLog is restored from the event log, but the default branch above suspended it for
		// every log not listed; ErrorLog and ServiceLog restore the service log.
		switch (whichlog)
			{
			default:
				break;
			case WhichErrorLog.CajaLog:
				BrireZo.ManagedEventLog.Instance.RestoreLog();
				break;
			case WhichErrorLog.ServiceLog:
			case WhichErrorLog.ErrorLog:
				BrireZo.ManagedServiceLog.Instance.RestoreLog();
				break;
			}
	}

	public void svs_getlimitsfailure (int channel, int trace, string tempfile, bool enhanced)
	{
		ILimitCollection limits = svs_traceptr(channel, trace).LimitController.LimitCollection;

		using (StreamWriter limitsStream = new StreamWriter(tempfile, false, Encoding.ASCII))
		{
			// Enhanced output puts each failure row on its own line; otherwise rows are joined
			// with commas into a single line.
			if (enhanced)
				limitsStream.NewLine = "\n";
			else
				limitsStream.NewLine = ",";

			string failrow = "";

			// With no failure points the file holds only a single 0.
			if (limits.LimitFailPoints.Count == 0)
				limitsStream.WriteLine(0);
			else
			{
				foreach (ILimitFailPoint limitpoints in limits.LimitFailPoints)
				{
					switch (limitpoints.TestType)
					{
					case AC_MiddleTierPublic.MTEnum.LimitTestType.UPPER:
						failrow = "UPPER,";
						break;
					case AC_MiddleTierPublic.MTEnum.LimitTestType.LOWER:
						failrow = "LOWER,";
						break;
					case AC_MiddleTierPublic.MTEnum.LimitTestType.NONE:
						failrow = "NONE,";
						break;
					}

					failrow += string.Format("{0,19:E11},", limitpoints.ValueX);
					failrow += string.Format("{0,15:E6},", limitpoints.FailedYValue);
					failrow += string.Format("{0,15:E6}", limitpoints.ValueY);

					limitsStream.WriteLine(failrow);
				}//foreach limits fail
			}
		}
	}
	public void svs_WaitForEndOfReset()
	{
		//from sweepvariables.cs
		svs_debugmsg ("SVS: Beginning MTReset Call");
			
		bool flagrt = true;
		beginreceived = false;

		svs_limits_init();

		// The reset runs with IsNiDeviceCtrl set so it is not followed by an extra End-Of-Sweep,
		// then changes are committed before the wait.
		mts.IsNiDeviceCtrl = true;

		mts.Preset();

		mts.IsNiDeviceCtrl = false;

		svs_commit();
				
		svs_debugmsg ("SVS: Back From MTReset Call");

		flagrt = mts.ResetCompleteFlag;
		// The wait is up to 120000 ms; the flag is read again after the extra pause, and only that
		// second read decides what is logged.
		if (!flagrt)
			flagrt = mts.ResetCompleteEvent.WaitOne(120 * 1000, true);//2 mins timeout

		System.Threading.Thread.Sleep(SYSVars.TM1000MS);//wait atleast 1000 ms to see if it settles or something

		flagrt = mts.ResetCompleteFlag;
		if (!flagrt)
			svs_debugmsg ("SVS: Timeout Waiting for Reset Completion");
		else svs_debugmsg ("SVS: Reset Complete");


	}
	public bool NeedToCheckChannelInSyncWithDSP()
	{

		bool needToCheck = true;

		// COUPLED Trigger
		if (mts.Trigger.TriggerMode != TriggerMode.COUPLED)
		{
				needToCheck = false;
		}


		int channel = (int)mts.ChannelCollection.ActiveChannel.ChannelNumber;
		
		// Hold
		if (mts.ChannelCollection.ActiveChannel.Hold.Function != HoldFunctionEnum.OFF)
		{
			needToCheck = false;
		}

		return needToCheck;
	}

	public void svs_waitfreqlistready()
	{
		int timeout = 0;
		bool waitingtofinish = false;
		bool flagrt = false;
		IChannel channel = mts.ChannelCollection.ActiveChannel;
		AC_MiddleTierPublic.Sweep.IFrequencySweep frequency = channel.TransmisionReflection.LinearFrequencySweep.Frequency;

		if(dowaitfreqlistready)
		{
			// VNA is building a frequency list and DSP is building a freq. list
			// Each building its own frequency list so the frequency list information will be sent
			// only when it changes.
			// Fregquency list will be loaded to the DSP when the DSP is ready.

			if ( NeedToCheckChannelInSyncWithDSP() )  // mts.Trigger.TriggerMode == TriggerMode.COUPLED
			{
				flagrt = frequency.FreqListReady;
				if (!flagrt)
				{
					// Each loop polls every TM50MS for up to TM40MS rounds, and also stops early
					// on a device clear.
					timeout = TM40MS;
					waitingtofinish = true;
					svs_debugmsg ("SVS: Waiting For FreqListReady");

					while (!flagrt && !dcloccurred && timeout > 0)
					{
						System.Threading.Thread.Sleep(TM50MS);
						flagrt = frequency.FreqListReady;

						timeout--;
					}//while has to come before if test to make sure WFSCompleted gets copied correctly

					if (!flagrt)
						svs_debugmsg ("SVS: WaitFreqListReady Timeout");
				}
				// Trigger and hold settings are checked again after waiting, as they may change
				// while polling.
				if (waitingtofinish)
				{
					waitingtofinish = NeedToCheckChannelInSyncWithDSP();
				}
				if(flagrt)
				{
					if(waitingtofinish)
					{
						timeout = TM40MS;
						flagrt = channel.ChannelInSyncWithDSP;
						if (!flagrt)
						{
							svs_debugmsg ("SVS: Waiting For ChanDSPSync");
							while (!flagrt && !dcloccurred && timeout > 0)
							{
								System.Threading.Thread.Sleep(TM50MS);
								flagrt = channel.ChannelInSyncWithDSP;

								timeout--;
							}//while has to come before if test to make sure WFSCompleted gets copied correctly
						
							if (!flagrt)
								svs_debugmsg ("SVS: ChanDSPSync Timeout");
						}
					}
				}
			}//Coupled
		}//dowaitfreqlistready
	}

	public void svs_WaitForEndOfSweep(int channel, int count)
	{
		IChannel channelptr = svs_channelptr(channel);

		// A count of 0 waits for one full sweep; any other count is passed on as the number of
		// sweeps.
		if (count == 0)
			channelptr.WaitFullSweepAndInformListener();
		else channelptr.WaitFullSweepAndInformListener(count);

		svs_reenabledrawonidle();
		bool flagrt = channelptr.WFSCompleted;
		if (!flagrt)
		{
			svs_debugmsg ("SVS: Waiting for EOS");
			// Each wait on FinalDataEOS lasts 500 ms, so WFSCompleted and the device clear flag
			// are checked at least that often.
			while (!dcloccurred && !channelptr.FinalDataEOS.WaitOne(500, true) && !flagrt)
			{
				if (channelptr.WFSCompleted)
					flagrt = true;
			}
			if (dcloccurred)
				svs_debugmsg ("SVS: Wait for EOS aborted due to DCL");
			else svs_debugmsg ("SVS: EOS occurred");
		}
		// This important because the command waits for the next sweep whether it is THRU or reflection
		// If it stays in there the read marker, trace query would probably return the same value.
		channelptr.WFSCompleted = false;
	}
	public void svs_WaitForFullInternalBuffer()
	{
		IInternalDataBufferCollection internalBufferStorage = mts.gpibData.RemoteFastCW.InternalDataBufferStorage;
		bool flagrt = internalBufferStorage.WFFullIntBuffer;
		if (!flagrt)
		{
			svs_debugmsg ("SVS: Waiting for Full Internal Buffer");
			// This loop polls without sleeping, and stops only when the buffer fills or a device
			// clear occurs.
			while (!dcloccurred && !flagrt)
			{
				if (internalBufferStorage.WFFullIntBuffer)
					flagrt = true;
			}
			if (dcloccurred)
				svs_debugmsg ("SVS: Wait for Full Internal Buffer aborted due to DCL");
			else svs_debugmsg ("SVS: Full Internal Buffer occurred");
		}
		internalBufferStorage.WFFullIntBuffer = false;
	}

	private void svs_reenabledrawonidle()
	{
		mts.SetDrawOnIdleFlag(mts.gpibData.CrtDisplayed);
	}
	public int svs_latchdata
	{
		get
		{
			// The value is read from the latch whose address is set in svs_latchnumber, which must
			// be set before reading or writing.
			mts.Diagnostics.TroubleShooting.LatchControl.ReadLatch((ReadLatchAddressEnum)svs_latchnumber, ref svs_latchvalue);
			return (int)svs_latchvalue;
		}//get
		set
		{
			mts.Diagnostics.TroubleShooting.LatchControl.WriteLatch((WriteLatchAddressEnum)svs_latchnumber, (uint)value);
		}//set
	}
	public void svs_turnlimtesting(int channel, int trace, bool turnon)
	{
		// setting of IsNiDeviceCtrl to inhibit OmniNaked calls.
		mts.IsNiDeviceCtrl = true;
		if (turnon)
		{
			svs_traceptr(channel, trace).LimitController.TestOn();
		}
		else
		{
			svs_traceptr(channel, trace).LimitController.TestOff();
		}
		mts.IsNiDeviceCtrl = false;
	}
	public void svs_turnlimdisplay(int channel, int trace, bool turnon)
	{
		// setting of IsNiDeviceCtrl to inhibit OmniNaked calls.
		mts.IsNiDeviceCtrl = true;
		if (turnon)
		{
			svs_traceptr(channel, trace).LimitController.Show();
		}
		else
		{
			svs_traceptr(channel, trace).LimitController.Hide();
		}
		mts.IsNiDeviceCtrl = false;

	}
	public bool svs_istestfail(int channel, int trace)
	{
		bool high = false;
		bool low = false;
		ILimitCollection normalLimit = svs_traceptr(channel, trace).LimitController.LimitCollection;
		ILimitCollection loTraceLimit = svs_traceptr(channel, trace).LimitController.LowerTraceLimitCollection;

		if (normalLimit.IsTesting)
			high = !normalLimit.IsTestPass;

		if (loTraceLimit.IsTesting)
			low = !loTraceLimit.IsTestPass;

		// The test fails when either the upper or the lower trace limit is testing and has not
		// passed.
		return high | low;
	}
	public bool svs_islightningtestfail(int channel)
	{
		bool bDone = true;

		// Traces 1 to 4 are checked, and the loop stops at the first trace whose test fails.
		for (int i = 1; bDone && i < 5; i++)
		{
			if (svs_traceptr(channel, i).LimitController.IsTesting)
				bDone = svs_traceptr(channel, i).LimitController.LimitCollection.IsTestPass;
		}//for trace loop

		return !bDone;
	}
	public void svs_dcloccurred (bool setflag)
	{
		if (setflag)
		{//got to set it
			if (!dcloccurred)
				svs_debugmsg ("SVS: DeviceClear!");

			// On a device clear, wait loops watching dcloccurred stop and drawing on idle is
			// turned back on; the message is logged only on a change to set.
			beginreceived = false;
			mts.SetDrawOnIdleFlag(true);
		}//setflag

		dcloccurred = setflag;
		
	}//function
	public bool svs_checkisVNAArg(Exception em)
	{
		return (em is VNAArgumentException);
	}
}
}//namespace sysvars
