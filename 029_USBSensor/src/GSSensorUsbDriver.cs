/*
 * Turns the text commands of a sensor control interface into instrument commands sent over TCP to
 * a service on localhost, and queues one text reply per command for the caller. Open connects,
 * first to the main port and then to the alternate one, checks the model in the *IDN? reply, and
 * reads the instrument's peak count and power mode into local fields. WriteLine splits a line into
 * a command word and comma-separated parameters, then runs the handler registered for that word.
 * Handlers write newline-terminated lines, read the replies back one line at a time, and enqueue
 * OK, ERR or a value on responseQ; ReadLine then dequeues that reply. All handlers share the one
 * socket, the reply queue, powerMode, the two peak counts and lastError, so Open must run first
 * and each WriteLine should be followed by its ReadLine.
 */
#region TopLevelReferences
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net.Sockets;
using System.Diagnostics;
using System.Globalization;
using CydaVex;
#endregion

namespace USBSensor
{
	/// <summary>
	/// Every exchange writes and then reads in strict order on one stream, so a reply that one
	/// handler leaves unread would be taken as the answer to the next read.
	/// </summary>
	public class GSSensorUsbDriver : ISensorDriver
	{
		#region CommandStrings
		/// <summary>
		/// Instrument mnemonics are sent as ASCII lines. A trailing "?" marks a query whose
		/// one-line reply is read with readLineFromSocket, and setters are sent with a space and a
		/// value.
		/// </summary>
		private const string cmd_chpStat                   = "CHP:STAT";    //Set/Get channelpower or peakofmax
		private const string cmd_freqCent                  = "FREQ:CENT";   //Set/Get center frequency
		private const string cmd_freqChwidth               = "FREQ:CHW";    //Set/Get channel width
		private const string cmd_resolution                = "RES";         //Seg_/Get resolution
		private const string cmd_acquisition               = "ACQ:MODE";    //Set/Get acquistion mode
		private const string cmd_avgStat                   = "AVER:STAT";   //Set/Get state of averaging
		private const string cmd_avgCount                  = "AVER:COUN";   //Set/Get averaging count
		private const string cmd_fetcCwmax                 = "FETC:CWM?";   //FETCch peak of max power
		private const string cmd_fetcChp                   = "FETC:POW?";   //FETCch channel power
		private const string cmd_idn                       = "*IDN?";       //Request the instrument to identify itself
		private const string cmd_initImm                   = "INIT:IMM";    //Immediately start a measurement
		private const string cmd_initCont                  = "INIT:CONT";   // Enable or disable continuous measurement
		private const string cmd_systPres                  = "SYST:PRES";   // Reset of runtime parameters to default values 
		private const string cmd_rfGainStat                = "POW:RF:GAIN:STAT"; // Enable or disable the RF input amplifier
		private const string cmd_calcCwmaxThrStat          = "CALC:CWM:THR:STAT"; //enable/disable pickup-threshold option
		private const string cmd_calcCwmaxThr              = "CALC:CWM:THR";      //Set/Get Pickup threshold in dBm
		private const string cmd_calcCwmaxCount            = "CALC:CWM:COUN";     //Set/Get number of visitable maxima
		private const string cmd_calZero                   = "CAL:ZERO";          //Invoke automatic zero control
		private const string cmd_debSystTemp               = "DEB:SYST:TEMP?";    //MaQuery for the internal temperature of the measurement System
		private const string cmd_opComplete                = "*OPC?";             //Device response indicates operation is complete
		private const string cmd_confChp                   = "CONF:CHP";          // configure the instrument so that channel power measurements are performed
		private const string cmd_powRel                    = "POW:REL";           //Get/Set state of power values with respect to reference value
		private const string cmd_debVers                   = "DEB:VERS";          //Get FPGA version
		private const string cmd_errorStatus               = "*ESR?";             //Read event register
		private const string cmd_systErr                   = "SYST:ERR?";         //Query the next error message from the error queue
		#endregion CommandStrings
		
		#region ResponseValidations
		/// <summary>
		/// Reply texts placed on responseQ for the caller. PWR_ERR and INF_ERR are enqueued instead
		/// of a power reading that does not parse as a double, and IsInvalidPowerValue chooses
		/// between them.
		/// </summary>
		private static class Response
		{
			public const string OK      = "OK";
			public const string ERR     = "ERR";
			public const string BAD_CMD = "BAD CMD";
			public const string PWR_ERR = "e-99.9";
			public const string INF_ERR = "-120";
		}

		/// <summary>
		/// Text compared with the CHP:STAT? reply in GetInitialAquisitionCount, and accepted as the
		/// numeric form of the ACQMODE argument.
		/// </summary>
		private static class AcqMode
		{
			public const string Low  = "0";
			public const string High = "1";
		}

		/// <summary>
		/// Local copy of the measurement mode, which GetPowerValue uses to choose FETC:CWM? or
		/// FETC:POW?. It is set by Open, RST and PWRMODE and is not re-read from the instrument
		/// before a power query.
		/// </summary>
		private enum PowerMode : int
		{
			Peak    = 0,
			Channel = 1,
		}

		private static class ResSetting
		{
			public const string High = "10000";
			public const string Med  = "300000";
			public const string Low  = "3000000";
		}
		#endregion ResponseValidations
		
		#region PrivateFields
		/// <summary>
		/// Mask over the *ESR? value with every bit set except bit 0. Example: a reply of 1 gives 1
		/// &amp; mask = 0, so no error; a reply of 4 or 32 gives a nonzero result and counts as an
		/// error.
		/// </summary>
		private const uint errStateAllErrors = 0xFFFFFFFE;
		/// <summary>
		/// Reported by STATUS? and starting at 0. ClearAllErrors sets it to 0x0100 (256 decimal)
		/// when an error-queue entry contains "discont".
		/// </summary>
		private ushort lastError;
		/// <summary>
		/// Close replaces this with a new TcpClient because a closed TcpClient cannot connect
		/// again, which is why the field is not readonly.
		/// </summary>
		TcpClient client;
		/// <summary>
		/// Assigned in GetIdn from the connected client. Every read and write goes through it, so
		/// Open must have run before any handler.
		/// </summary>
		NetworkStream stream;
		/// <summary>
		/// Maps the command word from WriteLine, matched exactly and case-sensitively, to its
		/// handler. Handlers mostly return false when socket I/O or an instrument reply fails,
		/// while bad arguments usually give ERR with a true return.
		/// </summary>
		readonly Dictionary<String, Func<string, string[], Boolean>> commandHandlers;
		/// <summary>
		/// Replies waiting for ReadLine, in the order their commands were written.
		/// </summary>
		readonly Queue<String> responseQ;
		private PowerMode powerMode;
		/// <summary>
		/// Peak count the instrument is believed to hold. PWR? forces it to 1, and PEAKS? restores
		/// savedPeakCount.
		/// </summary>
		private int peakCount = 1;
		/// <summary>
		/// Count taken from PEAKCNT, from Open or from RST; it survives the temporary change to 1
		/// made by PWR?.
		/// </summary>
		private int savedPeakCount = 1;
		private readonly StringBuilder incompleteCommand = new StringBuilder();
		/// <summary>
		/// Shared zero-length argument array for commands sent without parameters.
		/// </summary>
		private readonly string[] emptyStringList = new string[0];
		private readonly Dictionary<String, Dictionary<String, String>> rbwVbwRelationMap = new Dictionary<string, Dictionary<string, string>>();

		private static string[] ResArgs = new string[] { "HIGH", "MED", "LOW" };
		private static string[] AcqArgs = new string[] { "LOW", "HIGH" };
		/// <summary>
		/// Port tried first on localhost; AltTCPPort is tried when this one refuses. Open and Find
		/// both use this order.
		/// </summary>
		private static int TCPPort = 59001;
		private static int AltTCPPort = 9001;

		#endregion PrivateFields
		

		#region Ctor
		/// <summary>
		/// Builds the command table only; no connection is made until Open. Dictionary.Add throws
		/// on a repeated key, so each command word can be registered once.
		/// </summary>
		public GSSensorUsbDriver()
		{
			client = new TcpClient();
			responseQ = new Queue<string>();
			commandHandlers = new Dictionary<string, Func<string, string[], bool>>();
			// Sensor Control Lib Commands 
			commandHandlers.Add(cmd_idn, queryHandler_starIDN);          // *IDN?
			// IDN? differs from *IDN?: it rewrites the identity fields, while *IDN? passes the
			// instrument reply through unchanged.
			commandHandlers.Add("IDN?", queryHandler_IDN);

			// Most words come in pairs, the bare word setting a value and the word with "?"
			// reading it. PWR?, TMP?, PEAKS?, IDNFPGA? and STATUS? are query-only, and AVGRST,
			// RST, TRGIMM, DEBUG and AVGSTAT are set-only.
			commandHandlers.Add("AVGCNT", commandHandler_AVGCNT);
			commandHandlers.Add("AVGCNT?", queryHandler_AVGCNT);

			commandHandlers.Add("AVGRST", commandHandler_AVGRST);

			commandHandlers.Add("FREQ", commandHandler_FREQ);
			commandHandlers.Add("FREQ?", queryHandler_FREQ);

			commandHandlers.Add("PWR?", queryHandler_PWR);

			commandHandlers.Add("TMP?", queryHandler_TMP);

			commandHandlers.Add("RST", commandHandler_RST);

			commandHandlers.Add("TRGIMM", commandHandler_TRGIMM);

			commandHandlers.Add("CHOLD", commandHandler_CHOLD);
			commandHandlers.Add("CHOLD?", queryHandler_CHOLD);

			commandHandlers.Add("PWRMODE", commandHandler_PWRMODE);
			commandHandlers.Add("PWRMODE?", queryHandler_PWRMODE);

			commandHandlers.Add("SPAN", commandHandler_SPAN);
			commandHandlers.Add("SPAN?", queryHandler_SPAN);

			commandHandlers.Add("ACQMODE", commandHandler_ACQMODE);
			commandHandlers.Add("ACQMODE?", queryHandler_ACQMODE);

			commandHandlers.Add("RES", commandHandler_RES);
			commandHandlers.Add("RES?", queryHandler_RES);

			commandHandlers.Add("AMP", commandHandler_AMP);
			commandHandlers.Add("AMP?", queryHandler_AMP);

			commandHandlers.Add("THRESHSTATE", commandHandler_THRESHSTATE);
			commandHandlers.Add("THRESHSTATE?", queryHandler_THRESHSTATE);

			commandHandlers.Add("THRESH", commandHandler_THRESH);
			commandHandlers.Add("THRESH?", queryHandler_THRESH);

			commandHandlers.Add("PEAKS?", queryHandler_PEAKS);

			commandHandlers.Add("PEAKCNT", commandHandler_PEAKCNT);
			commandHandlers.Add("PEAKCNT?", queryHandler_PEAKCNT);

			commandHandlers.Add("CWREL", commandHandler_CWREL);
			commandHandlers.Add("CWREL?", queryHandler_CWREL);

			commandHandlers.Add("ZERO", commandHandler_ZERO);
			commandHandlers.Add("ZERO?", queryHandler_ZERO);

			// GS-SpecificCommands
			commandHandlers.Add("IDNFPGA?", queryHandler_IDNFPGA);
			// STATUS? reads only lastError and sends nothing to the instrument.
			commandHandlers.Add("STATUS?", queryHandler_STATUS);
			
			commandHandlers.Add("DEBUG", commandHandler_DEBUG);

			commandHandlers.Add("AVGSTAT", commandHandler_AVGSTAT);

			Dictionary<String, String> tmpDict = new Dictionary<string, string>();
			tmpDict.Add("10000", "1000");
			tmpDict.Add("300000", "30000");
			tmpDict.Add("3000000", "300000");
			rbwVbwRelationMap.Add("0", tmpDict);
			tmpDict.Clear();
			tmpDict.Add("10000", "10000");
			tmpDict.Add("300000", "300000");
			tmpDict.Add("3000000", "3000000");
			rbwVbwRelationMap.Add("1", tmpDict);

		}
		#endregion Ctor

		#region DebugPrint
		/// <summary>
		/// The body is empty, so the messages passed here go nowhere; building the strings is the
		/// only cost.
		/// </summary>
		private void debugPrint(string msg)
		{
		}
		#endregion DebugPrint

		#region ISensorDriverInterfaceMethods
		/// <summary>
		/// Connects, identifies and primes local state in order. GetIdn opens the socket with 100
		/// ms timeouts and reads *IDN?, the caller's timeout then replaces those limits, and the
		/// model field decides whether the device is accepted.
		/// </summary>
		public bool Open(string devicePathName, uint timeoutMilliseconds)
		{
			string idn;
			bool rtn = GetIdn(timeoutMilliseconds, out idn);
			if (!rtn)
			{
				return false;
			}
			# region idn
			// IDN?
			//recieved string is: Rendalor Corporation,MA24507,03-T0049,1.05
			// 

			stream.ReadTimeout = (int)timeoutMilliseconds;
			stream.WriteTimeout = (int)timeoutMilliseconds;
			// The model is the second comma-separated field: for "a,MA24510A,c,d" it is
			// "MA24510A", which is accepted. Any other model, or a reply with no comma such as the
			// empty result of a timeout, closes the connection and fails.
			if (idn.Contains(","))
			{
				var parts = idn.Split(',');
				var modelStr = parts[1];
				if (modelStr == "MA24507A" || modelStr == "MA24510A")
				{
					// The peak count is read before the power mode, and each helper has already
					// called Close when it fails.
					if (!GetInitialPeakCount())
					{
						return false;
					}
					return GetInitialAquisitionCount();
				}
				else
				{//unknown device
					Close();
					return false;
				}
			}
			else
			{//unknown device
				Close();
				return false;
}
			#endregion idn
		}

		/// <summary>
		/// Queries CHP:STAT? and maps the reply to powerMode. The "0" test runs first and uses
		/// Contains, so "0" gives Peak, "1" gives Channel and "10" gives Peak. An empty or other
		/// reply closes the connection and returns false.
		/// </summary>
		private bool GetInitialAquisitionCount()
		{
			writeLineToSocket(cmd_chpStat + "?");
			string acqMode = readLineFromSocket();
			if (acqMode.Contains(AcqMode.Low))
			{
				powerMode = PowerMode.Peak;
				return true;
			}
			else if (acqMode.Contains(AcqMode.High))
			{
				powerMode = PowerMode.Channel;
				return true;
			}
			Close();
			return false;
		}

		/// <summary>
		/// Reads CALC:CWM:COUN? into both peakCount and savedPeakCount so that PWR? and PEAKS?
		/// start in step with the instrument. On an empty or non-integer reply, TryParse leaves
		/// peakCount at 0 and the connection is closed.
		/// </summary>
		private bool GetInitialPeakCount()
		{
			writeLineToSocket(cmd_calcCwmaxCount + "?");
			string peakCountStr = readLineFromSocket();
			bool didParse = Int32.TryParse(peakCountStr, out peakCount);
			if (didParse)
			{
				savedPeakCount = peakCount;
			}
			else
			{
				Close();
				return false;
			}
			return true;
		}

		/// <summary>
		/// Connects and returns the *IDN? reply in idn. It returns true once connected even when
		/// the identity read times out, leaving idn empty for Open to reject.
		/// </summary>
		private bool GetIdn(uint timeoutMilliseconds, out string idn)
		{
			idn = string.Empty;
			debugPrint("Open()");
			Stopwatch sw = new Stopwatch();
			sw.Start();
			// returns false on failure
			bool isAlt = false;
			// Each pass tries TCPPort and, if that throws, AltTCPPort. isAlt becomes true only
			// after a successful connect, so both ports are tried again on the next pass. There is
			// no delay between passes, and the timeout check follows each attempt, so a timeout of
			// 0 still makes one attempt.
			while (!client.Connected)
			{
				try
				{
					client.Connect("localhost", TCPPort);
					isAlt = true;

				}
				catch
				{
					try
					{
						if (!isAlt)
						{
							client.Connect("localhost", AltTCPPort);
							isAlt = true;
						}
					}
					catch
					{
						// A failure on the alternate port falls through to the timeout check
						// below, so the loop tries again.
					}
				}
				if (sw.ElapsedMilliseconds >= timeoutMilliseconds)
				{
					return false;
				}
			}
			// Turns off Nagle batching so each short command line goes out at once.
			client.NoDelay = true;
			client.Client.NoDelay = true;
			stream = client.GetStream();
			// Short limits for the identity exchange; Open sets the caller's timeout afterwards.
			stream.ReadTimeout = 100;
			stream.WriteTimeout = 100;
			writeLineToSocket(cmd_idn);
			idn = readLineFromSocket(); 

			return true;
		}

		/// <summary>
		/// Reports one fixed device path when the local service accepts a connection on either
		/// port. It probes with a separate TcpClient so the main connection is untouched. When
		/// already connected it returns true with an empty list. A refusal on TCPPort falls through
		/// to AltTCPPort, and if that also throws, the outer catch returns false.
		/// </summary>
		public bool Find(ref List<string> devicePathName)
		{
		debugPrint("Find()");

		// Open connection with sesnor driver. If driver exists, then found GSUSB
		if (client.Connected)
        {
            debugPrint("Not executing Find() because we are already connected");
			devicePathName.Clear();
            return true;
        }
		else
		{
		try
		{
			// return true of connected
			devicePathName.Clear();

			var altClient = new TcpClient();
			bool isConnected;
			try
			{
				altClient.Connect("localhost", TCPPort);
				isConnected = true;

			}
			catch (Exception ex) // NO-OP- Ignore this excepion-try Alt TCP port
			{
				isConnected = false;
				debugPrint(ex.Message);
			}

			if (!isConnected)
			{
				altClient.Connect("localhost", AltTCPPort);
			}
			// Do not open anything because that will close all of our connections
			devicePathName.Add(@"\\?\usb#vid_0b5b&pid_ff86#0000307#{761ed34a-ccfa-416b-94bb-33486db1f5d5}");
			// The probe connection is closed at once; only the fixed path string is reported.
			altClient.Close();
			return true;
		}
		catch (Exception e)
		{
			debugPrint(e.Message);
			return false;
			}
		}
			}

		/// <summary>
		/// Closes the connection if it is open and always installs a fresh TcpClient, so a later
		/// Open or Find starts unconnected. Replies already on responseQ stay queued.
		/// </summary>
		public void Close()
		{
			debugPrint("Close()");
			if (client.Connected)
			{
				client.Close();
			}
			client = new TcpClient();
		}
		#endregion ISensorDriverInterfaceMethods

		#region HelperMethods

		#region ReadWrite
		/// <summary>
		/// Returns one reply line without its newline and with surrounding whitespace trimmed: the
		/// bytes "2400000000\r\n" give "2400000000". It returns empty when the client is not
		/// connected.
		/// </summary>
		private string readLineFromSocket()
		{
			debugPrint("readLineFromSocket()");
			string lineOfText;
			if (client.Connected)
			{
				var tmp = new byte[256];
				var total = string.Empty;
				// Reads until a newline arrives. Text after the first newline in the same read is
				// discarded, and a read of 0 bytes on a closed stream returns empty. A
				// timeout or I/O error returns empty, which callers treat as failure.
				while (!total.Contains("\n"))
				{
					int bytesRead;
					try
					{
						bytesRead = stream.Read(tmp, 0, tmp.Length);
					}
					catch (System.IO.IOException e)
					{
						debugPrint(e.Message);
						return String.Empty;
					}
					if (bytesRead == 0)
					{
						return String.Empty;
					}
					// Encoding.ASCII decodes any byte above 127 as "?".
					total += Encoding.ASCII.GetString(tmp, 0, bytesRead);
				}
				total = total.Substring(0, total.IndexOf('\n'));
				lineOfText = total.Trim();
				debugPrint("From socket: " + lineOfText);
				return lineOfText;
			}
			return string.Empty;
		}

		private string readTraceFromSocket()
		{
			// THIS IS NOT USED

			var tmp = new byte[100000];
			int bytesideclared = stream.Read(tmp, 0, tmp.Length); // the first 1+1+N= 3 bytes are header defining how many bytes the chunk should be
			var numlen = int.Parse(Encoding.ASCII.GetString(tmp, 1, 1)); // 1 byte length of where the length str
			var declaredLength = int.Parse(Encoding.ASCII.GetString(tmp, 2, numlen)); // N byte max is 999999

			while (bytesideclared < declaredLength)
			{
				bytesideclared += stream.Read(tmp, bytesideclared, tmp.Length - bytesideclared);
			}

			var total = Encoding.ASCII.GetString(tmp);
			return total;
		}

		/// <summary>
		/// Sends sendStr as ASCII with a single "\n" appended and reads nothing. Callers can
		/// therefore write a setter and its query back to back and then read one line. It returns
		/// false only on IOException, which includes a write timeout; other exceptions propagate.
		/// </summary>
		private bool writeLineToSocket(string sendStr)
		{
			debugPrint("writeStringToSocket()");
			byte[] writeBuffer = Encoding.ASCII.GetBytes(sendStr + '\n');
			try
			{
				stream.Write(writeBuffer, 0, writeBuffer.Length);
			}
			catch (System.IO.IOException e)
			{
				debugPrint(e.Message);
				return false;
			}
			debugPrint("To Socket: " + sendStr);
			return true;
		}


		/// <summary>
		/// Returns the oldest queued reply. Queue.Dequeue throws InvalidOperationException when the
		/// queue is empty, so a read must follow a WriteLine whose handler enqueued a reply.
		/// </summary>
		public string ReadLine()
		{
			debugPrint("ReadLine()");

			return responseQ.Dequeue();

		}

		public string ReadString()
		{
			debugPrint("ReadString()");
			return "";
		}

		public bool Write(byte[] dataToSend)
		{
			debugPrint("Write(Byte[])");
			return true;
		}

		public bool Write(string dataToSend)
		{
			debugPrint("Write(String)");
			return true;
		}

		/// <summary>
		/// The reply goes to responseQ, and the return value is only the handler's status. An
		/// unknown command word enqueues "BAD CMD" and still returns true.
		/// </summary>
		public bool WriteLine(string dataToSend)
		{
			debugPrint("WriteLine()");

			string command;
			string[] parameters;
			
			extractCommandAndParameters(dataToSend, out command, out parameters);

			if (commandHandlers.ContainsKey(command))
			{
				var fn = commandHandlers[command];
				return fn(command, parameters);
			}
			responseQ.Enqueue("BAD CMD");
			return true;

		}

		public bool ReadOnePacket(uint maxTransferBytes, ref byte[] data, ref uint bytesRead)
		{
			debugPrint("ReadOnePacket()");
			return true;
		}

		public uint ReadPacket(ref string data)
		{
			debugPrint("ReadPacket()");
			return 0;
		}

		#endregion ReadWrite
		#region parsing

		/// <summary>
		/// Splits at the first space. The text before it is the command word, and the rest is split
		/// on commas with each piece trimmed. Example: "  FREQ 2.4 " gives "FREQ" and ["2.4"],
		/// "PEAKCNT 3, 4" gives ["3","4"], and "TMP?" gives an empty array. Adjacent commas, as in
		/// "X a,,b", yield an empty parameter.
		/// </summary>
		private void extractCommandAndParameters(string inputStr, out string command, out string[] parameters)
		{
			string trimmedInput = inputStr.Trim();

			//if command have parameters 
			if (trimmedInput.IndexOf(' ') != -1)
			{
				//extract the command
				command = trimmedInput.Substring(0, trimmedInput.IndexOf(' ')).Trim();
				var tmpStr = trimmedInput.Substring(trimmedInput.IndexOf(' ') + 1, trimmedInput.Length - trimmedInput.IndexOf(' ') - 1);
				parameters = tmpStr.Split(',');

				//trimming the parameter strings here, there may be situations 
				//in which we need to trim it differently
				for (int i = 0; i < parameters.Length; i++)
				{
					parameters[i] = parameters[i].Trim();
				}
				return;
			}
			else
			{
				//else extract the command
				command = trimmedInput;
				parameters = new string[0];
			}
			return;
		}

		#endregion parsing

		#region Handlers

		// GenericHandlers
		private bool genericQueryHandler(string cmd, string[] args)
		{
			// Passes a query straight through: it appends "?" when missing, sends the command, a
			// space and the comma-joined arguments, and enqueues the reply as received. With no
			// arguments the line sent is "CMD? " with a trailing space. An empty reply or a failed
			// write enqueues ERR and returns false.
			string cmdModified = cmd;
			var genArgs = string.Join(",", args);
			debugPrint("genericQueryHandler(" + cmd + "," + genArgs + ")");
			if (!cmd.EndsWith("?"))
			{
				cmdModified = cmd + "?";
			}
			var queryReady = writeLineToSocket(cmdModified + " " + genArgs);
			if (queryReady)
			{
				string lineRead = readLineFromSocket();
				if (lineRead!=string.Empty)
				{
					responseQ.Enqueue(lineRead);
					return true;
				}
				else
				{
					responseQ.Enqueue("ERR");
					return false; 
				}
			}
			else
			{
				responseQ.Enqueue("ERR");
				return false;
			}
		}

		private bool genericCommandHandler(string cmd, string[] args)
		{
			// Sends the command with the provided arguments and, if there are
			// arguments, reads them back to verify that they were set
			bool cmdA;

			// Example: cmd "RES" with args ["HIGH"] sends "RES HIGH" then "RES?", and only an
			// exact, case-sensitive reply of "HIGH" gives OK. With no arguments only "CMD " is
			// sent, nothing is read, and OK means the write succeeded.
			string genArgs = string.Join(",", args);
			debugPrint("genericCommandHandler(" + cmd + "," + genArgs + ")");
			cmdA = writeLineToSocket(cmd + " " + genArgs);
			if (genArgs != string.Empty)
			{
				// &= runs both writes even if the first fails, and both are sent before any read.
				cmdA &= writeLineToSocket(cmd + "?");
			}

			if (cmdA)
			{
				if (genArgs != string.Empty)
				{
					string lineRead = readLineFromSocket();
					if (lineRead.Equals(genArgs))
					{
						responseQ.Enqueue(Response.OK);
						return true;
					}
					else
					{
						responseQ.Enqueue(Response.ERR);
						return false;
					}
				}
				else
				{
					// Command only has to be sent
					responseQ.Enqueue(Response.OK);
					return true;
				}
			}
			else
			{
				responseQ.Enqueue(Response.ERR);
				return false;
			}
		}

		private bool unsupportedCommandHandler(string cmd, string[] args)
		{
			string genArgs = string.Join(",", args);
			debugPrint("unsupportedCommandHandler(" + cmd + "," + genArgs + ")");
			responseQ.Enqueue(Response.OK);
			return true;
		}

		/// <summary>
		/// Parses the state as an integer, sends it and queries it back. The reply is compared with
		/// the argument text as given, so "1" expects "1", while "01" passes the parse but expects
		/// "01". Every path returns true, socket failures included.
		/// </summary>
		private bool commandHandler_AVGSTAT(string cmd, string[] args)
		{
			if (args.Length != 1)
			{
				responseQ.Enqueue(Response.ERR);
				return true;
			}

			int stat;
			bool parseSuccess = Int32.TryParse(args[0], out stat);
			if (parseSuccess)
			{
				bool isSuccess = writeLineToSocket(cmd_avgStat + " " + stat);
				isSuccess &= writeLineToSocket(cmd_avgStat + "?");
				if (isSuccess)
				{
					string lineRead = readLineFromSocket();
					if (lineRead.Equals(args[0]))
					{
						responseQ.Enqueue(Response.OK);
					}
					else
					{
						responseQ.Enqueue(Response.ERR);
					}
				}
				else
				{
					responseQ.Enqueue(Response.ERR);
				}
			}
			else
			{
				responseQ.Enqueue(Response.ERR);
			}
			return true;
		}

		// AVGCNT
		private bool commandHandler_AVGCNT(string cmd, string[] args)
		{
			// Maps a count onto two instrument settings: 1 turns averaging off, and any count
			// above 1 turns averaging on and then sets AVER:COUN. Zero, negative and non-integer
			// counts enqueue ERR without contacting the instrument.
			var genArgs = string.Join(",", args);
			debugPrint("commandHandler_AVGCNT(" + cmd + ", " + genArgs + ")");

			if (args.Length != 1)
			{
				responseQ.Enqueue(Response.ERR);
				return true;
			}

			int avgCount;
			bool didParse = Int32.TryParse(args[0], out avgCount);
			if (didParse)
			{
				if (avgCount == 1)
				{
					return GetResponseIfNumAvrgIsOne();
				}
				else if (avgCount > 1)
				{
					return GetResponseIfNumAvrgIsGreaterThanOne(args);
				}
				else
				{
					responseQ.Enqueue(Response.ERR);
					return true;
				}
			}
			else
			{
				responseQ.Enqueue(Response.ERR);
				return true;
			}
		}

		/// <summary>
		/// Turns averaging on, confirms "1", then sets and confirms the count. Example: ["16"]
		/// sends AVER:STAT 1 and AVER:STAT?, expects "1", then sends AVER:COUN 16 and AVER:COUN?
		/// and expects exactly "16". A mismatched reply gives ERR with true, and a failed write
		/// gives ERR with false.
		/// </summary>
		private bool GetResponseIfNumAvrgIsGreaterThanOne(string[] args)
		{
			bool writeSuccess = writeLineToSocket(cmd_avgStat + " 1");
			writeSuccess &= writeLineToSocket(cmd_avgStat + "?");
			if (writeSuccess)
			{
				var readStr = readLineFromSocket();
				if (readStr.Equals("1"))
				{
					writeSuccess = writeLineToSocket(cmd_avgCount + " " + args[0]);
					writeSuccess &= writeLineToSocket(cmd_avgCount + "?");
					if (writeSuccess)
					{
						readStr = readLineFromSocket();
						if (readStr.Equals(args[0]))
						{
							responseQ.Enqueue(Response.OK);
							return true;
						}
						else
						{
							responseQ.Enqueue(Response.ERR);
							return true;
						}
					}
					else
					{
						responseQ.Enqueue(Response.ERR);
						return false;
					}
				}
				else
				{
					responseQ.Enqueue(Response.ERR);
					return true;
				}
			}
			else//(!writeSuccess)
			{
				responseQ.Enqueue(Response.ERR);
				return false;
			}
		}

		/// <summary>
		/// A count of 1 is expressed as averaging off: it sends AVER:STAT 0 and expects "0". The
		/// stored count on the instrument is left as it was.
		/// </summary>
		private bool GetResponseIfNumAvrgIsOne()
		{
			bool writeSuccess = writeLineToSocket(cmd_avgStat + " 0");
			writeSuccess &= writeLineToSocket(cmd_avgStat + "?");
			if (writeSuccess)
			{
				var readStr = readLineFromSocket();
				if (readStr.Equals("0"))
				{
					responseQ.Enqueue(Response.OK);
					return true;
				}
				else
				{
					responseQ.Enqueue(Response.ERR);
					return true;
				}
			}
			else //(!writeSuccess)
			{
				responseQ.Enqueue(Response.ERR);
				return false;
			}
		}

		/// <summary>
		/// Reports the effective count: AVER:STAT? is sent first and CmdFreqResponse() answers from
		/// its reply.
		/// </summary>
		private bool queryHandler_AVGCNT(string cmd, string[] args)
		{
			var genArgs = string.Join(",", args);
			debugPrint("queryHandler_AVGCNT(" + cmd + ", " + genArgs + ")");

			if (args.Length != 0)
			{
				responseQ.Enqueue(Response.ERR);
				return true;
			}

			bool writeSuccess = writeLineToSocket(cmd_avgStat + "?");
			if (writeSuccess)
			{
				return CmdFreqResponse();
			}
			else //!writeSuccess
			{
				responseQ.Enqueue(Response.ERR);
				return false;
			}
		}

		/// <summary>
		/// Reads the pending AVER:STAT? reply. "0" means averaging is off and is reported as count
		/// "1" without a further query. "1" leads to AVER:COUN?, whose reply is passed through. Any
		/// other reply, including empty, gives ERR and false.
		/// </summary>
		private bool CmdFreqResponse()
		{
			bool writeSuccess;
			var readStr = readLineFromSocket();
			if (readStr.Equals("0"))
			{
				responseQ.Enqueue("1");
				return true;
			}
			else if (readStr.Equals("1"))
			{
				writeSuccess = writeLineToSocket(cmd_avgCount + "?");
				if (writeSuccess)
				{
					readStr = readLineFromSocket();
					if (readStr != string.Empty)
					{
						responseQ.Enqueue(readStr);
						return true;
					}
					else
					{
						responseQ.Enqueue(Response.ERR);
						return false;
					}
				}
				else // (!writeSuccess)
				{
					responseQ.Enqueue(Response.ERR);
					return false;
				}
			}
			else
			{
				responseQ.Enqueue(Response.ERR);
				return false;
			}
		}

		// AVGRST
		private bool commandHandler_AVGRST(string cmd, string[] args)
		{
			// Flips AVER:STAT to the opposite value and back, confirming each step, so the
			// instrument ends in the state it started in. State "1" goes to 0 then 1, and state
			// "0" goes to 1 then 0.
			var genArgs = string.Join(",", args);
			debugPrint("commandHandler_AVGRST(" + cmd + ", " + genArgs + ")");

			if (args.Length != 0)
			{
				responseQ.Enqueue(Response.ERR);
				return true;
			}

			bool writeSuccess = writeLineToSocket(cmd_avgStat + "?");
			if (writeSuccess)
			{
				var readStr = readLineFromSocket();
				if (readStr.Equals("0"))
				{
					return AvgrtResponseForZero();
				}
				else if (readStr.Equals("1"))
				{
					return AvgrtResponseForOne();
				}
				else
				{
					responseQ.Enqueue(Response.ERR);
					return false;
				}
			}
			else // (!writeSuccess)
			{
				responseQ.Enqueue(Response.ERR);
				return false;
			}
		}

		/// <summary>
		/// Path for state "1": set 0 and expect "0", then set 1 and expect "1". It stops at the
		/// first mismatch or failed write with ERR and false, so a failure after the first step
		/// leaves the state flipped.
		/// </summary>
		private bool AvgrtResponseForOne()
		{
			bool writeSuccess = writeLineToSocket(cmd_avgStat + " 0");
			writeSuccess &= writeLineToSocket(cmd_avgStat + "?");
			if (writeSuccess)
			{
				var readStr = readLineFromSocket();
				if (readStr.Equals("0"))
				{
					writeSuccess = writeLineToSocket(cmd_avgStat + " 1");
					writeSuccess &= writeLineToSocket(cmd_avgStat + "?");
					if (writeSuccess)
					{
						readStr = readLineFromSocket();
						if (readStr.Equals("1"))
						{
							responseQ.Enqueue(Response.OK);
							return true;
						}
						else
						{
							responseQ.Enqueue(Response.ERR);
							return false;
						}
					}
					else
					{
						responseQ.Enqueue(Response.ERR);
						return false;
					}
				}
				else
				{
					responseQ.Enqueue(Response.ERR);
					return false;
				}
			}
			else //(!writeSuccess)
			{
				responseQ.Enqueue(Response.ERR);
				return false;
			}
		}

		/// <summary>
		/// Path for state "0", mirroring AvgrtResponseForOne: set 1 and expect "1", then set 0 and
		/// expect "0".
		/// </summary>
		private bool AvgrtResponseForZero()
		{
			bool writeSuccess = writeLineToSocket(cmd_avgStat + " 1");
			writeSuccess &= writeLineToSocket(cmd_avgStat + "?");
			if (writeSuccess)
			{
				var readStr = readLineFromSocket();
				if (readStr.Equals("1"))
				{
					writeSuccess = writeLineToSocket(cmd_avgStat + " 0");
					writeSuccess &= writeLineToSocket(cmd_avgStat + "?");
					if (writeSuccess)
					{
						readStr = readLineFromSocket();
						if (readStr.Equals("0"))
						{
							responseQ.Enqueue(Response.OK);
							return true;
						}
						else
						{
							responseQ.Enqueue(Response.ERR);
							return false;
						}
					}
					else
					{
						responseQ.Enqueue(Response.ERR);
						return false;
					}
				}
				else
				{
					responseQ.Enqueue(Response.ERR);
					return false;
				}
			}
			else //(!writeSuccess)
			{
				responseQ.Enqueue(Response.ERR);
				return false;
			}
		}

		// FREQ
		private bool commandHandler_FREQ(string cmd, string[] args)
		{
			// Takes the frequency in GHz, parsed with the current culture, and sends it in whole
			// Hz. Example: "2.4" becomes 2400000000 and the line "FREQ:CENT 2400000000 hz". The
			// (ulong) cast drops fractions of a Hz, and a negative or too large value throws
			// OverflowException from the decimal conversion.
			var genArgs = string.Join(",", args);
			debugPrint("commandHandler_FREQ(" + cmd + ", " + genArgs + ")");

			if (args.Length != 1)
			{
				responseQ.Enqueue(Response.ERR);
				return true;
			}

			decimal freqInGhz;
			bool parseSuccess = decimal.TryParse(args[0].Trim(), out freqInGhz);
			if (parseSuccess)
			{
				var freqInHz = (ulong)(freqInGhz * 1000000000);
				bool writeSuccess = writeLineToSocket(cmd_freqCent + " " + freqInHz + " hz");
				writeSuccess &= writeLineToSocket(cmd_freqCent + "?");
				return CmdFreqResponse(writeSuccess, freqInGhz);
			}
			else
			{
				responseQ.Enqueue(Response.ERR);
				return true;
			}
		}

		private bool CmdFreqResponse(bool socketSuccess, decimal freqInGhz)
		{
			if (socketSuccess)
			{
				var readStr = readLineFromSocket();
				if (readStr != string.Empty)
				{
					double resultFreq = Convert.ToDouble(readStr);
					resultFreq = Math.Round(resultFreq);
					double expectedFreq = Math.Round((double)freqInGhz * 1e9);
					if (Math.Abs(expectedFreq - resultFreq) < double.Epsilon)
					{
						responseQ.Enqueue(Response.OK);
						return true;
					}
					else //(Math.Abs(expectedFreq-resultFreq) >= double.Epsilon)
					{
						responseQ.Enqueue(Response.ERR);
						return true;
					}
				}
				else
				{
					responseQ.Enqueue(Response.ERR);
					return false;
				}
			}
			else //(!socketSuccess)
			{
				responseQ.Enqueue(Response.ERR);
				return false;
			}
		}

		/// <summary>
		/// Converts the FREQ:CENT? reply from Hz to GHz: "2400000000" becomes 2.4, formatted with
		/// the installed UI culture, so the decimal separator follows that culture.
		/// </summary>
		private bool queryHandler_FREQ(string cmd, string[] args)
		{
			var genArgs = string.Join(",", args);
			debugPrint("queryHandler_FREQ(" + cmd + ", " + genArgs + ")");

			if (args.Length != 0)
			{
				responseQ.Enqueue(Response.ERR);
				return true;
			}

			bool writeSuccess = writeLineToSocket(cmd_freqCent + "?");
			if (writeSuccess)
			{
				var readStr = readLineFromSocket();
				if (readStr != string.Empty)
				{
					long intFreqInHz;
					long.TryParse(readStr, out intFreqInHz);
					// A reply that does not parse as a long leaves the value at 0, and "0" is
					// reported. The decimal division keeps every digit of the reply.
					var freqInGhz = intFreqInHz / 1000000000m;
					responseQ.Enqueue(freqInGhz.ToString(CultureInfo.InstalledUICulture));
					return true;
				}
				else
				{
					responseQ.Enqueue(Response.ERR);
					return false;
				}
			}
			else //(!writeSuccess)
			{
				responseQ.Enqueue(Response.ERR);
				return false;
			}
		}

		/// <summary>
		/// Sends *ESR? and returns the parsed value. An empty or non-numeric reply parses to 0,
		/// which callers read as no error; a failed write shows up only as that empty reply.
		/// </summary>
		private uint deviceErrorState()
		{
			uint errState = 0;

			writeLineToSocket(cmd_errorStatus);
			var readStr = readLineFromSocket();
			UInt32.TryParse(readStr, out errState);
			return errState;
		}

		// PWR?
		private bool queryHandler_PWR(string cmd, string[] args)
		{
			// Produces one reading in a fixed order: drain errors, force the peak count to 1,
			// trigger with INIT:IMM, wait for *OPC?, fetch for the current powerMode, then screen
			// the value. Exactly one reply is enqueued: the reading, "-120", "e-99.9", "e" plus
			// the reading, or ERR.
			var genArgs = string.Join(",", args);
			debugPrint("queryHandler_PWR(" + cmd + ", " + genArgs + ")");
			// Check for errors in the device error queue
			ClearAllErrors();
			// The error queue is drained before this check, so a PWR? with arguments still sends
			// *ESR?, and possibly SYST:ERR?, before answering ERR.
			if (args.Length != 0)
			{
				responseQ.Enqueue(Response.ERR);
				return true;
			}

			// A power query needs a peak count of 1, set it if it was changed
			if (peakCount != 1)
			{
				// Only peakCount changes here; savedPeakCount keeps the chosen count so PEAKS? can
				// restore it. The read-back passes when the reply contains "1".
				var countWriteSuccess = writeLineToSocket(cmd_calcCwmaxCount + " " + 1);
					countWriteSuccess &= writeLineToSocket(cmd_calcCwmaxCount + "?");
				var readStr = readLineFromSocket();
				if (countWriteSuccess && readStr.Contains("1"))
				{
					peakCount = 1;
				}
				else
				{
					responseQ.Enqueue(Response.ERR);
					return false;
				}
			}

			// Trigger immediate, now that we're set up properly
			if (!writeLineToSocket(cmd_initImm))
			{
				responseQ.Enqueue(Response.ERR);
				return false;
			}

			// Get completed operation response
			bool writeSuccess = writeLineToSocket(cmd_opComplete);
			if (writeSuccess)
			{
				string readStr = readLineFromSocket();
				if (readStr == string.Empty || !readStr.Contains("1"))
				{
					responseQ.Enqueue(Response.ERR);
					return false;
				}
			}

			// get the power value cached in the sensor driver/sensor
			string readStr2= "";
			bool getPowerSuccess = GetPowerValue(genArgs, ref readStr2);

			// If an error occured trying to get the power value, return an error
			if (!getPowerSuccess)
			{
				return false;
			}

			// If the power value was not able to be converted into a double,
			// a special value is sent back instead
			if (IsInvalidPowerValue(readStr2))
			{
				return true;
			}

			// Check for errors again, who knows what happened when we triggered
			// the device to begin fetching data
			if(IsError(readStr2))
			{
				return true;
			}

			// Return power value
			responseQ.Enqueue(readStr2);
			return true;
		}

		/// <summary>
		/// Sends SYST:ERR? only when *ESR? shows a bit other than bit 0; otherwise *ESR? is the
		/// only line sent.
		/// </summary>
		private void ClearAllErrors()
		{
			uint errState = deviceErrorState();
			if ((errState & errStateAllErrors) != 0)
			{
				string response = "";
				// Reads the instrument error queue one entry at a time until the instrument
				// reports "no error". The loop has no count limit, so it keeps going as long as
				// replies lack that text. An empty reply after a read timeout ends the loop.
				do
				{
					writeLineToSocket(cmd_systErr);
					response = readLineFromSocket();
					if (response == string.Empty)
					{
						break;
					}
					// Anytime you get a discontinous frequency, you should set lastError
					if (response.Contains("discont"))
					{
						// 0x0100 is 256 in decimal, the value STATUS? then reports.
						lastError = 0x0100;
					}
				}
				while (!response.ToLower(CultureInfo.InstalledUICulture).Contains("no error"));
			}
		}

		/// <summary>
		/// Reads *ESR? again after the fetch. When any masked bit is set, the reading is still
		/// returned but marked with a leading "e", so "-35.2" becomes "e-35.2". It returns true
		/// only after enqueuing that reply.
		/// </summary>
		private bool IsError(string powerValue)
		{
			// Check for errors again, who knows what happened when we triggered
			// the device to begin fetching data
			uint errState = deviceErrorState();
			if ((errState & errStateAllErrors) != 0)
			{
				// Clearing with some power value and an "e" to show prefix
				// that an error happened, power value is not to be regarded
				responseQ.Enqueue("e" + powerValue);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Reads one SYST:ERR? entry and returns it directly, leaving responseQ untouched. The
		/// result is empty when no line arrives within the read timeout.
		/// </summary>
		public string ReadSystemError()
		{
			string readStr = "";
			writeLineToSocket(cmd_systErr);
			readStr = readLineFromSocket();
			return readStr;
		}

		/// <summary>
		/// Enqueues a replacement and returns true when the reading does not parse under
		/// Double.TryParse with the current culture. Text containing "-inf" in any case gives
		/// "-120", and anything else gives "e-99.9". A numeric reading returns false and enqueues
		/// nothing.
		/// </summary>
		private bool IsInvalidPowerValue(string powerValue)
		{
			//If power cannont be parsed into double, we return an error value
			double powerInDoubleFormat = 0.0f;
			if (!Double.TryParse(powerValue, out powerInDoubleFormat))
			{
				// A value of -inf means noise, return -120
				if (powerValue.ToLower(CultureInfo.InstalledUICulture).Contains("-inf"))
				{
					responseQ.Enqueue(Response.INF_ERR);
					return true;
				}
				// If we didn't find -inf, something else caused this case, so an
				// error is returned
				else
				{
					responseQ.Enqueue(Response.PWR_ERR);
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Fetches the latest reading without triggering, so INIT:IMM and *OPC? must run first. In
		/// Peak mode it sends FETC:CWM? and keeps the field at index 1, the second comma-separated
		/// value: "a,b,c" yields "b", and a reply with no comma is an error. In Channel mode it
		/// sends "FETC:POW? " plus the arguments and keeps the whole reply. Failures enqueue ERR
		/// and return false; on success nothing is enqueued.
		/// </summary>
		private bool GetPowerValue(string allArgs, ref string powerValue)
		{
			string readStr = string.Empty;
			bool writeSuccess;
			if (powerMode == PowerMode.Peak) // Peakpower cwmaxofmax
			{
				writeSuccess = writeLineToSocket(cmd_fetcCwmax);
				if (writeSuccess)
				{
					readStr = readLineFromSocket();

					// check if succeeded
					if (readStr != string.Empty && readStr.Contains(","))
					{
						// Peak power always returns two values depending on how many
						// peaks we're told to search for, we only care about the first one though
						powerValue = readStr.Split(',')[1];
					}
					else
					{
						responseQ.Enqueue(Response.ERR);
						return false;
					}
				}
				else
				{
					responseQ.Enqueue(Response.ERR);
					return false;
				}
			}
			else // ChannelPower
			{
				var fetcString = cmd_fetcChp;
				writeSuccess = writeLineToSocket(fetcString + " " + allArgs);
				if (writeSuccess)
				{
					readStr = readLineFromSocket();
					if (readStr != string.Empty)
					{
						powerValue = readStr;
					}
					else
					{
						responseQ.Enqueue(Response.ERR);
						return false;
					}
				}
				else
				{
					responseQ.Enqueue(Response.ERR);
					return false;
				}
			}
			return true;
		}

		// TMP?
		private bool queryHandler_TMP(string cmd, string[] args)
		{
			// Passes the DEB:SYST:TEMP? reply through unchanged, with whatever value and unit the
			// instrument sends.
			var genArgs = string.Join(",", args);
			debugPrint("queryHandler_TMP(" + cmd + ", " + genArgs + ")");

			if (args.Length != 0)
			{
				responseQ.Enqueue(Response.ERR);
				return true;
			}

			return genericQueryHandler(cmd_debSystTemp, emptyStringList);
		}

		/// <summary>
		/// Queries CHP:STAT? and FREQ:CHW? and discards both replies. It enqueues nothing, so
		/// ReadLine receives no reply from DEBUG. It returns false when either reply is empty.
		/// </summary>
		private bool commandHandler_DEBUG(string cmd, string[] args)
		{
			bool writeSuccess = writeLineToSocket(cmd_chpStat + "?"); // set to 0 for peak, 1 for channel
			if (writeSuccess)
			{
				var readStr = readLineFromSocket();
				if (readStr == string.Empty)
				{
					return false;
				}
			}

			writeSuccess = writeLineToSocket(cmd_freqChwidth + "?");
			if (writeSuccess)
			{
				var readStr = readLineFromSocket();
				if (readStr == string.Empty)
				{
					return false;
				}
			}
			return true;
		}

		// 0-REPLY
		// OK, 1-QUESTION
		// RST
		private bool commandHandler_RST(string cmd, string[] args)
		{
			// Presets the instrument, then writes a fixed setup: relative power off, channel power
			// on, 35 GHz centre, 21 MHz channel width, LOW resolution, HIGH acquisition and
			// continuous measurement off. The enqueued OK or ERR reflects only the SYST:PRES
			// write; the later writes are unchecked, and the method returns true. The preset peak
			// count is then read into both count fields, which are left unchanged if the reply is
			// not an integer.
			var genArgs = string.Join(",", args);
			debugPrint("commandHandler_RST(" + cmd + ", " + genArgs + ")");
			if (args.Length != 0)
			{
				responseQ.Enqueue(Response.ERR);
				return true;
			}
			genericCommandHandler(cmd_systPres, emptyStringList);

			writeLineToSocket(cmd_powRel + " OFF");

			// Specifically about channel power
			writeLineToSocket(cmd_chpStat + " ON");
			// Follows the CHP:STAT ON just written, so GetPowerValue uses FETC:POW?.
			powerMode = PowerMode.Channel;
			writeLineToSocket(cmd_freqCent + " 35 GHz");
			writeLineToSocket(cmd_freqChwidth + " 21 MHz");

			// Both about channel power and peak power
			writeLineToSocket(cmd_resolution + " LOW");
			writeLineToSocket(cmd_acquisition + " HIGH");

			writeLineToSocket(cmd_initCont + " OFF");

			writeLineToSocket(cmd_calcCwmaxCount + "?");
			int presetCount;
			if (Int32.TryParse(readLineFromSocket(), out presetCount))
			{
				peakCount = presetCount;
				savedPeakCount = presetCount;
			}
			return true;
		}

		// 0-REPLY
		// OK, 1-QUESTION
		// TRGIMM
		private bool commandHandler_TRGIMM(string cmd, string[] args)
		{
			// Sends INIT:IMM and enqueues OK once the write succeeds, without waiting for the
			// measurement.
			var genArgs = string.Join(",", args);
			debugPrint("commandHandler_TRGIMM(" + cmd + ", " + genArgs + ")");
			if (args.Length != 0)
			{
				responseQ.Enqueue(Response.ERR);
				return true;
			}
			return genericCommandHandler(cmd_initImm, emptyStringList);
		}

		// 0-REPLY
		// OK, 1-QUESTION
		// CHOLD
		private bool commandHandler_CHOLD(string cmd, string[] args)
		{
			// Hold is the inverse of continuous measurement: CHOLD 0 writes INIT:CONT 1 and CHOLD
			// 1 writes INIT:CONT 0, each confirmed by an exact read-back of the digit. Any other
			// value, such as "ON", gives ERR.
			var genArgs = string.Join(",", args);
			debugPrint("commandHandler_CHOLD(" + cmd + ", " + genArgs + ")");
			if (args.Length != 1)
			{
				responseQ.Enqueue(Response.ERR);
				return true;
			}
			if (args[0].Equals("0"))
			{
				return genericCommandHandler(cmd_initCont, new[] { "1" });
			}
			else if (args[0].Equals("1"))
			{
				return genericCommandHandler(cmd_initCont, new[] { "0" });
			}
			else
			{
				responseQ.Enqueue(Response.ERR);
				return true;
			}
		}

		// 0-REPLY
		// 1, 0-QUESTION
		// CHOLD?
		private bool queryHandler_CHOLD(string cmd, string[] args)
		{
			// Inverts the INIT:CONT? reply the same way, "0" to "1" and "1" to "0". Any other
			// reply, such as "ON" or empty, gives ERR with false.
			var genArgs = string.Join(",", args);
			debugPrint("queryHandler_CHOLD(" + cmd + ", " + genArgs + ")");
			if (args.Length != 0)
			{
				responseQ.Enqueue(Response.ERR);
				return true;
			}

			bool writeSuccess = writeLineToSocket(cmd_initCont + "?");
			if (writeSuccess)
			{
				var readStr = readLineFromSocket();
				if (readStr == "0")
				{
					responseQ.Enqueue("1");
					return true;
				}
				else if (readStr == "1")
				{
					responseQ.Enqueue("0");
					return true;
				}
				else
				{
					responseQ.Enqueue(Response.ERR);
					return false;
				}
			}
			else //(!writeSuccess)
			{
				responseQ.Enqueue(Response.ERR);
				return false;
			}
		}

		// 0-IDN
		// IDN?,-
		private bool queryHandler_IDN(string cmd, string[] args)
		{
			// Rewrites a four-field identity by copying the third field over the fourth: "a,b,c,d"
			// becomes "a,b,c,c". Any other field count, or a reply with no comma, gives ERR.
			// Arguments are accepted and ignored.
			var genArgs = string.Join(",", args);
			debugPrint("queryHandler_IDN(" + cmd + ", " + genArgs + ")");

			bool writeSuccess = writeLineToSocket(cmd_idn);
			if (writeSuccess)
			{
				var readStr = readLineFromSocket();
				if (readStr != string.Empty && readStr.Contains(","))
				{
					string[] splitStr = readStr.Split(',');
					if (splitStr.Length == 4)
					{
						splitStr[3] = splitStr[2];
						responseQ.Enqueue(string.Join(",", splitStr));
						return true;
					}
					else
					{
						responseQ.Enqueue(Response.ERR);
						return false;
					}
				}
				else
				{
					responseQ.Enqueue(Response.ERR);
					return false;
				}
			}
			else //(!writeSuccess)
			{
				responseQ.Enqueue(Response.ERR);
				return false;
			}
		}

		/// <summary>
		/// Returns the raw *IDN? reply and drops any arguments.
		/// </summary>
		private bool queryHandler_starIDN(string cmd, string[] args)
		{
			var genArgs = string.Join(",", args);
			debugPrint("queryHandler_starIDN(" + cmd + ", " + genArgs + ")");

			return genericQueryHandler(cmd_idn, emptyStringList);
		}

		// PWRMODE
		// 0-PEAKPOWER
		// 1-CHANNELPOWER
		// OK, 1-QUESTION
		private bool commandHandler_PWRMODE(string cmd, string[] args)
		{
			// powerMode is set before the instrument is told, so it changes even when the
			// confirmation fails. "0" selects Peak with "DET POS", and "1" selects Channel with
			// "DET RMS"; the DET write result is unchecked. CHP:STAT is then set to the same digit
			// and read back. The "0" branch returns true regardless of the read-back, while the
			// "1" branch returns the read-back result.
			var genArgs = string.Join(",", args);
			debugPrint("commandHandler_PWRMODE(" + cmd + ", " + genArgs + ")");

			if (args.Length != 1)
			{
				responseQ.Enqueue(Response.ERR);
				return true;
			}
			if (args[0].Equals("0"))
			{
				powerMode = PowerMode.Peak;

				// DET NEG - 0VDC
				// DET POS - 12VDC
				writeLineToSocket("DET POS");

				genericCommandHandler(cmd_chpStat, args);
			}
			else if (args[0].Equals("1"))
			{
				powerMode = PowerMode.Channel;

				// DET RMS
				writeLineToSocket("DET RMS");

				return genericCommandHandler(cmd_chpStat, args);
			}
			else
			{
				responseQ.Enqueue(Response.ERR);
			}
			return true;
		}

		/// <summary>
		/// Reports CHP:STAT? unchanged, in the same digits PWRMODE takes and Open maps: 0 for peak,
		/// 1 for channel.
		/// </summary>
		private bool queryHandler_PWRMODE(string cmd, string[] args)
		{
			var genArgs = string.Join(",", args);
			debugPrint("queryHandler_PWRMODE(" + cmd + ", " + genArgs + ")");
			if (args.Length != 0)
			{
				responseQ.Enqueue(Response.ERR);
				return true;
			}
			return genericQueryHandler(cmd_chpStat, emptyStringList);
		}

		/// <summary>
		/// Sends a setter and its query, then requires the reply to equal the frequency in whole Hz
		/// as plain digits. Example: 0.021 GHz gives 21000000, so "21000000" passes but
		/// "21000000.0" does not. The (long) cast drops digits below 1 Hz, and a mismatch gives ERR
		/// with false.
		/// </summary>
		private bool setAndCheckFreqCmd(string cmd, string query, decimal freqInGhz)
		{
			bool writeSuccess = writeLineToSocket(cmd);
			writeSuccess &= writeLineToSocket(query);
			if (writeSuccess)
			{
				var readStr = readLineFromSocket();
				if (readStr != string.Empty)
				{
					var freqInHz = (long)(freqInGhz * 1000000000);
					if (readStr.Equals(freqInHz.ToString(CultureInfo.InstalledUICulture)))
					{
						responseQ.Enqueue(Response.OK);
						return true;
					}
					else
					{
						responseQ.Enqueue(Response.ERR);
						return false;
					}
				}
				else
				{
					responseQ.Enqueue(Response.ERR);
					return false;
				}
			}
			else //(!writeSuccess)
			{
				responseQ.Enqueue(Response.ERR);
				return false;
			}
		}

		/// <summary>
		/// Sends the argument text unchanged with "ghz" appended, for example "FREQ:CHW 0.021ghz".
		/// The parsed decimal supplies only the expected Hz for the read-back.
		/// </summary>
		private bool commandHandler_SPAN(string cmd, string[] args)
		{
			var genArgs = string.Join(",", args);
			debugPrint("commandHandler_SPAN(" + cmd + ", " + genArgs + ")");
			if (args.Length != 1)
			{
				responseQ.Enqueue(Response.ERR);
				return true;
			}

			decimal freqInGhz;
			bool parseSuccess = decimal.TryParse(args[0], out freqInGhz);
			if (parseSuccess)
			{
				return setAndCheckFreqCmd(cmd_freqChwidth + " " + args[0] + "ghz",
					cmd_freqChwidth + "?", freqInGhz);
			}
			else
			{
				responseQ.Enqueue(Response.ERR);
				return true;
			}
		}

		/// <summary>
		/// Converts the FREQ:CHW? reply from Hz to GHz through a double product, then to decimal
		/// for formatting with the installed UI culture. A reply that is not an integer parses to 0
		/// and is reported as 0.
		/// </summary>
		private bool queryHandler_SPAN(string cmd, string[] args)
		{
			var genArgs = string.Join(",", args);
			debugPrint("queryHandler_SPAN(" + cmd + ", " + genArgs + ")");
			if (args.Length != 0)
			{
				responseQ.Enqueue(Response.ERR);
				return true;
			}

			// we opted for not returing the units
			// but the return value is in decimal
			bool writeSuccess = writeLineToSocket(cmd_freqChwidth + "?");
			if (writeSuccess)
			{
				var readStr = readLineFromSocket();
				if (readStr != string.Empty)
				{
					long intFreqInHz;
					long.TryParse(readStr, out intFreqInHz);
					var freqInGhz = intFreqInHz * 0.000000001;
					responseQ.Enqueue(((decimal)freqInGhz).ToString(CultureInfo.InstalledUICulture));
					return true;
				}
				else
				{
					responseQ.Enqueue(Response.ERR);
					return false;
				}
		}
			else //(!writeSuccess)
			{
				responseQ.Enqueue(Response.ERR);
				return false;
			}
		}

		/// <summary>
		/// Accepts "0" or "low" in any case as LOW, and "1" or "high" as HIGH, then sends the word
		/// form. The read-back must be exactly "LOW" or "HIGH". Case folding uses the installed UI
		/// culture.
		/// </summary>
		private bool commandHandler_ACQMODE(string cmd, string[] args)
		{
			var genArgs = string.Join(",", args);
			debugPrint("commandHandler_ACQMODE(" + cmd + ", " + genArgs + ")");
			if (args.Length != 1)
			{
				responseQ.Enqueue(Response.ERR);
				return true;
			}

			if (args[0].Equals(AcqMode.Low) || args[0].ToUpper(CultureInfo.InstalledUICulture).Equals("LOW"))
			{
				return genericCommandHandler(cmd_acquisition, new[] { ("LOW") });
			}
			else if (args[0].Equals(AcqMode.High) || args[0].ToUpper(CultureInfo.InstalledUICulture).Equals("HIGH"))
			{
				return genericCommandHandler(cmd_acquisition, new[] { ("HIGH") });
			}
			else
			{
				responseQ.Enqueue(Response.ERR);
				return true;
			}
		}

		/// <summary>
		/// Returns the ACQ:MODE? reply unchanged; args is empty here, so nothing follows the query.
		/// </summary>
		private bool queryHandler_ACQMODE(string cmd, string[] args)
		{
			var genArgs = string.Join(",", args);
			debugPrint("queryHandler_ACQMODE(" + cmd + ", " + genArgs + ")");
			if (args.Length != 0)
			{
				responseQ.Enqueue(Response.ERR);
				return true;
			}
			return genericQueryHandler(cmd_acquisition, args);
		}

		/// <summary>
		/// An argument outside the six accepted forms gives ERR with true; otherwise the
		/// send-and-verify result is returned.
		/// </summary>
		private bool commandHandler_RES(string cmd, string[] args)
		{
			var genArgs = string.Join(",", args);
			debugPrint("commandHandler_RES(" + cmd + ", " + genArgs + ")");

			if (args.Length != 1)
			{
				responseQ.Enqueue(Response.ERR);
				return true;
			}

			bool commandHandlerRes;
			bool setHighOrLow = CheckValidResponseForRES(args, out commandHandlerRes);

			if (setHighOrLow)
			{
				return commandHandlerRes;
			}
			else
			{
				responseQ.Enqueue(Response.ERR);
				return true;
			}
		}

		/// <summary>
		/// Maps "0"/HIGH, "1"/MED and "2"/LOW, case-insensitively, to RES and sends the word
		/// through genericCommandHandler. The return value says whether the argument matched, and
		/// the out value carries the verification result. A recognised argument that fails to
		/// verify therefore returns true with commandHandlerRes false.
		/// </summary>
		private bool CheckValidResponseForRES(string[] args, out bool commandHandlerRes)
		{
			commandHandlerRes = false;
			if (args[0].Equals("0") || args[0].ToUpper(CultureInfo.InstalledUICulture).Equals("HIGH"))
			{
				commandHandlerRes = genericCommandHandler(cmd_resolution, new[] { ("HIGH") });
				return true;
			}
			else if (args[0].Equals("1") || args[0].ToUpper(CultureInfo.InstalledUICulture).Equals("MED"))
			{
				commandHandlerRes = genericCommandHandler(cmd_resolution, new[] { ("MED") });
				return true;
			}
			else if (args[0].Equals("2") || args[0].ToUpper(CultureInfo.InstalledUICulture).Equals("LOW"))
			{
				commandHandlerRes = genericCommandHandler(cmd_resolution, new[] { ("LOW") });
				return true;
			}

			return false;
		}

		/// <summary>
		/// Passes the RES? reply through unchanged, with no mapping back to 0, 1 or 2.
		/// </summary>
		private bool queryHandler_RES(string cmd, string[] args)
		{
			var genArgs = string.Join(",", args);
			debugPrint("queryHandler_RES(" + cmd + ", " + genArgs + ")");
			if (args.Length != 0)
			{
				responseQ.Enqueue(Response.ERR);
				return true;
			}
			return genericQueryHandler(cmd_resolution, args);
		}

		/// <summary>
		/// Forwards the argument text unchanged to POW:RF:GAIN:STAT. The read-back must equal that
		/// text exactly, so the spelling that passes depends on what the instrument echoes.
		/// </summary>
		private bool commandHandler_AMP(string cmd, string[] args)
		{
			var genArgs = string.Join(",", args);
			debugPrint("commandHandler_AMP(" + cmd + ", " + genArgs + ")");
			if (args.Length != 1)
			{
				responseQ.Enqueue(Response.ERR);
				return true;
			}
			return genericCommandHandler(cmd_rfGainStat, new[] { args[0] });
		}

		private bool queryHandler_AMP(string cmd, string[] args)
		{
			var genArgs = string.Join(",", args);
			debugPrint("queryHandler_AMP(" + cmd + ", " + genArgs + ")");
			if (args.Length != 0)
			{
				responseQ.Enqueue(Response.ERR);
				return true;
			}
			return genericQueryHandler(cmd_rfGainStat, emptyStringList);
		}

		/// <summary>
		/// Forwards the state text to CALC:CWM:THR:STAT and verifies it by exact text read-back.
		/// </summary>
		private bool commandHandler_THRESHSTATE(string cmd, string[] args)
		{
			var genArgs = string.Join(",", args);
			debugPrint("commandHandler_THRESHSTATE(" + cmd + ", " + genArgs + ")");
			if (args.Length != 1)
			{
				responseQ.Enqueue(Response.ERR);
				return true;
			}
			return genericCommandHandler(cmd_calcCwmaxThrStat, args);
		}

		private bool queryHandler_THRESHSTATE(string cmd, string[] args)
		{
			var genArgs = string.Join(",", args);
			debugPrint("queryHandler_THRESHSTATE(" + cmd + ", " + genArgs + ")");
			if (args.Length != 0)
			{
				responseQ.Enqueue(Response.ERR);
				return true;
			}
			return genericQueryHandler(cmd_calcCwmaxThrStat, emptyStringList);
		}

		/// <summary>
		/// Forwards to POW:REL with exact read-back; RST also writes POW:REL OFF.
		/// </summary>
		private bool commandHandler_CWREL(string cmd, string[] args)
		{
			var genArgs = string.Join(",", args);
			debugPrint("commandHandler_CWREL(" + cmd + ", " + genArgs + ")");
			if (args.Length != 1)
			{
				responseQ.Enqueue(Response.ERR);
				return true;
			}
			return genericCommandHandler(cmd_powRel, args);
		}

		private bool queryHandler_CWREL(string cmd, string[] args)
		{
			var genArgs = string.Join(",", args);
			debugPrint("queryHandler_CWREL(" + cmd + ", " + genArgs + ")");
			if (args.Length != 0)
			{
				responseQ.Enqueue(Response.ERR);
				return true;
			}
			return genericQueryHandler(cmd_powRel, emptyStringList);
		}

		/// <summary>
		/// Sends CAL:ZERO with no read-back, so OK means only that the line was written.
		/// </summary>
		private bool commandHandler_ZERO(string cmd, string[] args) //  ZERO
		{
			var genArgs = string.Join(",", args);
			debugPrint("commandHandler_ZERO(" + cmd + ", " + genArgs + ")");
			if (args.Length != 0)
			{
				responseQ.Enqueue(Response.ERR);
				return true;
			}
			return genericCommandHandler(cmd_calZero, emptyStringList);
		}

		/// <summary>
		/// Sends "CAL:ZERO? " and passes the reply through.
		/// </summary>
		private bool queryHandler_ZERO(string cmd, string[] args)
		{
			var genArgs = string.Join(",", args);
			debugPrint("queryHandler_ZERO(" + cmd + ", " + genArgs + ")");
			if (args.Length != 0)
			{
				responseQ.Enqueue(Response.ERR);
				return true;
			}
			return genericQueryHandler(cmd_calZero, emptyStringList);
		}

		/// <summary>
		/// The threshold is not parsed, so verification compares text: "-40" sent expects exactly
		/// "-40" back.
		/// </summary>
		private bool commandHandler_THRESH(string cmd, string[] args)
		{
			var genArgs = string.Join(",", args);
			debugPrint("commandHandler_THRESH(" + cmd + ", " + genArgs + ")");
			if (args.Length != 1)
			{
				responseQ.Enqueue(Response.ERR);
				return true;
			}
			return genericCommandHandler(cmd_calcCwmaxThr, args);
		}

		private bool queryHandler_THRESH(string cmd, string[] args)
		{
			var genArgs = string.Join(",", args);
			debugPrint("queryHandler_THRESH(" + cmd + ", " + genArgs + ")");
			if (args.Length != 0)
			{
				responseQ.Enqueue(Response.ERR);
				return true;
			}
			return genericQueryHandler(cmd_calcCwmaxThr, emptyStringList);
		}

		/// <summary>
		/// Restores the saved peak count, triggers one measurement, waits for *OPC?, then passes
		/// the whole FETC:CWM? reply through, with any arguments appended to the fetch line. Unlike
		/// PWR?, it returns every field of the reply.
		/// </summary>
		private bool queryHandler_PEAKS(string cmd, string[] args)
		{
			var genArgs = string.Join(",", args);
			debugPrint("queryHandler_PEAKS(" + cmd + ", " + genArgs + ")");

			if (!SetPeakCount())
			{
				return false;
			}

			// Trigger immediate, now that we're set up properly
			if (!writeLineToSocket(cmd_initImm))
			{
				responseQ.Enqueue(Response.ERR);
				return false;
			}

			// Get completed operation response
			bool writeSuccess = writeLineToSocket(cmd_opComplete);
			if (writeSuccess)
			{
				string readStr = readLineFromSocket();
				if (readStr == string.Empty || !readStr.Contains("1"))
				{
					responseQ.Enqueue(Response.ERR);
					return false;
				}
			}

			return genericQueryHandler(cmd_fetcCwmax, args);
		}

		/// <summary>
		/// Writes savedPeakCount back only when peakCount differs from it, as after PWR? forced 1.
		/// The read-back passes when the reply contains the saved count's digits. On failure it
		/// enqueues ERR and returns false.
		/// </summary>
		private bool SetPeakCount()
		{
			// If peakcount is changed, reset peakcount to what used to be set to
			// before we do this peak query
			if (peakCount != savedPeakCount)
			{
				var countWriteSuccess = writeLineToSocket(cmd_calcCwmaxCount + " " +
					savedPeakCount.ToString(CultureInfo.InstalledUICulture));
					countWriteSuccess &= writeLineToSocket(cmd_calcCwmaxCount + "?");
				var readStr = readLineFromSocket();
				if (countWriteSuccess && readStr.Contains(savedPeakCount.ToString(CultureInfo.InstalledUICulture)))
				{
					peakCount = savedPeakCount;
				}
				else
				{
					responseQ.Enqueue(Response.ERR);
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Both count fields change before the instrument confirms. A non-integer argument makes
		/// TryParse leave peakCount at 0 while savedPeakCount keeps its value, so the next PWR? or
		/// PEAKS? finds them different and rewrites the instrument count.
		/// </summary>
		private bool commandHandler_PEAKCNT(string cmd, string[] args)
		{
			var genArgs = string.Join(",", args);
			debugPrint("commandHandler_PEAKCNT(" + cmd + ", " + genArgs + ")");
			if (args.Length != 1)
			{
				responseQ.Enqueue(Response.ERR);
				return true;
			}

			bool parseSuccess = Int32.TryParse(args[0], out peakCount);
			if (!parseSuccess)
			{
				responseQ.Enqueue(Response.ERR);
				return true;
			}
			savedPeakCount = peakCount;

			return genericCommandHandler(cmd_calcCwmaxCount, args);
		}

		/// <summary>
		/// Reads CALC:CWM:COUN? from the instrument rather than from the local count fields.
		/// </summary>
		private bool queryHandler_PEAKCNT(string cmd, string[] args)
		{
			var genArgs = string.Join(",", args);
			debugPrint("queryHandler_PEAKCNT(" + cmd + ", " + genArgs + ")");
			if (args.Length != 0)
			{
				responseQ.Enqueue(Response.ERR);
				return true;
			}
			return genericQueryHandler(cmd_calcCwmaxCount, emptyStringList);
		}

		// IDNFPGA? <- VendorCommand
		// MA24507A,1234,3.04,20.5.9 FL1 FT1P
		private bool queryHandler_IDNFPGA(string cmd, string[] args)
		{
			// Reads DEB:VERS? and returns the third field when the reply has exactly three
			// comma-separated fields: "a,b,c" gives "c". The read happens before the write result
			// is checked.
			var genArgs = string.Join(",", args);
			debugPrint("queryHandler_IDNFPGA(" + cmd + ", " + genArgs + ")");

			if (args.Length != 0)
			{
				responseQ.Enqueue(Response.ERR);
				return true;
			}

			bool writeSuccess = writeLineToSocket(cmd_debVers + "?");
			string readStr = readLineFromSocket();
			if (writeSuccess)
			{
				var splitStr = readStr.Split(',');
				if (splitStr.Length == 3)
				{
					responseQ.Enqueue(splitStr[2]);
					return true;
				}
				else
				{
					responseQ.Enqueue(Response.ERR);
					return false;
				}
			}
			else //(!writeSuccess)
			{
				responseQ.Enqueue(Response.ERR);
				return false;
			}
		}

		/// <summary>
		/// Reports lastError in decimal: "0" until ClearAllErrors sees a "discont" entry, and "256"
		/// after. Arguments are ignored and nothing is sent.
		/// </summary>
		private bool queryHandler_STATUS(string cmd, string[] args)
		{
			responseQ.Enqueue(lastError.ToString(CultureInfo.InstalledUICulture));
			return true;
		}

		#endregion Handlers
		#endregion HelperMethods
	}
}
