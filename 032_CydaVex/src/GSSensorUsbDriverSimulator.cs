/*
 * Simulates a sensor driver entirely in memory: each line passed to WriteLine is split into a
 * command name and comma-separated arguments, looked up in a handler table, and answered by
 * putting exactly one response string on a queue that ReadLine then removes in first-in, first-out
 * order. Setter commands are checked against per-command limits and, when accepted, store their
 * argument text under the matching query name (the command plus "?"), so a later query returns
 * what was last set. The handlers share three pieces of state: the remembered settings, the
 * response queue and the current power mode. Callers must read one line per written line, in
 * order, because ReadLine on an empty queue throws. The other I/O methods report success without
 * touching any of this state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace CydaVex
{
	public class GSSensorUsbDriverSimulator: ISensorDriver
	{
		/// <summary>
		/// Set only by the PWRMODE command; it decides which of two fixed readings the PWR? query
		/// returns.
		/// </summary>
		private enum PowerMode
		{
			Peak = 0,
			Channel = 1,
		}

		/// <summary>
		/// The base check rejects every value, so a limits subclass that does not override validate
		/// would make its command always answer ERR.
		/// </summary>
		private abstract class ParameterLimits
		{
			public virtual bool validate( string val)
			{
				return false;
			}
		}

		private class EnumParameterLimits: ParameterLimits
		{
			List<string> enums;

			/// <summary>
			/// Copies the allowed spellings as they are given, so "0" and "off" are separate
			/// entries that are both accepted.
			/// </summary>
			public EnumParameterLimits( params string[] args)
			{
				enums = new List<string>();
				foreach( string s in args)
				{
					enums.Add( s);
				}
			}

			/// <summary>
			/// The match is exact and case-sensitive: BUFFER_STATE accepts "on" but answers ERR for
			/// "ON". The accepted text is stored unchanged, so BUFFER_STATE? returns "on"
			/// afterwards, not "1".
			/// </summary>
			public override bool validate( string val)
			{
				return enums.Contains( val);
			}
		}

		private class IntegerParameterLimits: ParameterLimits
		{
			int min;
			int max;

			public IntegerParameterLimits( int min, int max)
			{
				this.min = min;
				this.max = max;
			}

			public override bool validate( string val)
			{
				int i;
				// Both bounds are inclusive, and text that does not parse as an int is rejected.
				// For AVGCNT, "65536" is accepted, while "65537" and "1.5" both answer ERR.
				return Int32.TryParse( val, out i) && i >= min && i <= max;
			}
		}

		private class FloatParameterLimits: ParameterLimits
		{
			float min;
			float max;

			public FloatParameterLimits( float min, float max)
			{
				this.min = min;
				this.max = max;
			}

			public override bool validate( string val)
			{
				float i;
				// Inclusive float range. For TRGLVL, "-35" and "20" pass and "20.1" fails. A value
				// such as "NaN" parses but fails both comparisons, so it is rejected.
				return Single.TryParse( val, out i) && i >= min && i <= max;
			}
		}

		private static class Response
		{
			public static string OK = "OK";
			public static string ERR = "ERR";
			public static string BAD_CMD = "BAD CMD";
		}

		/// <summary>
		/// Maps the exact, case-sensitive command text, including any trailing "?", to the handler
		/// that answers it. Names missing from this table get BAD CMD.
		/// </summary>
		private Dictionary<string, Func<string, string[], bool>> commandHandlers;
		/// <summary>
		/// Keyed by query name. Setters write under the command plus "?", and genericQueryHandler
		/// reads the key exactly as the query was sent.
		/// </summary>
		private Dictionary<string, string> rememberedSettings;
		/// <summary>
		/// Only the commands listed here are limited to a single argument and range-checked. Every
		/// other setter accepts any number of arguments unchecked.
		/// </summary>
		private Dictionary<string, ParameterLimits> commandParamLimits;
		/// <summary>
		/// Holds replies not yet read. Every dispatched line adds exactly one entry, so writes and
		/// reads must stay paired.
		/// </summary>
		private Queue<string> responseQ;
		private StringBuilder incompleteCommand;
	    private PowerMode powerMode;
		
		public GSSensorUsbDriverSimulator()
		{
			incompleteCommand = new StringBuilder();
			responseQ = new Queue<string>();
			// A new instance starts in Peak mode, which matches the "0" default stored for
			// PWRMODE?.
			powerMode = PowerMode.Peak;

			commandParamLimits = new Dictionary<string, ParameterLimits>();
			commandParamLimits.Add( "AVGTYP", new EnumParameterLimits( "0", "1"));
			commandParamLimits.Add( "AVGCNT", new IntegerParameterLimits( 1, 65536));
			commandParamLimits.Add( "BUFFER_SIZE", new IntegerParameterLimits( 1, 8192));
			commandParamLimits.Add( "BUFFER_STATE", new EnumParameterLimits( "0", "off", "1", "on"));
			commandParamLimits.Add( "CHAPERT", new FloatParameterLimits( 0.01f, 1000.0f));
			commandParamLimits.Add( "SETRNG", new EnumParameterLimits( "0", "1", "2", "3"));
			commandParamLimits.Add( "CHMOD", new EnumParameterLimits( "0", "1", "2"));
			commandParamLimits.Add( "TRGSRC", new EnumParameterLimits( "0", "1", "2"));
			commandParamLimits.Add( "TRGLVL", new FloatParameterLimits( -35, 20));
			commandParamLimits.Add( "TRGARMTYP", new EnumParameterLimits( "0", "1", "2", "3"));
			commandParamLimits.Add( "TRGDLY", new FloatParameterLimits( -5.0f, 10000.0f));
			commandParamLimits.Add( "TRGEDG", new EnumParameterLimits( "0", "1"));
			commandParamLimits.Add( "TRGHYST", new FloatParameterLimits( 0, 10));
			commandParamLimits.Add( "TRGNOISE", new IntegerParameterLimits( 1, 10));
			commandParamLimits.Add( "GENABLE", new EnumParameterLimits( "0", "1"));
			commandParamLimits.Add( "CWDUTY", new FloatParameterLimits( 0.01f, 100));
			commandParamLimits.Add( "CWREL", new EnumParameterLimits( "0", "1"));
			commandParamLimits.Add( "AUTOAVG", new EnumParameterLimits( "0", "1", "2"));
			commandParamLimits.Add( "AUTOAVGSRC", new IntegerParameterLimits( 1, 16384));
			commandParamLimits.Add( "AUTOAVGRES", new EnumParameterLimits( "0", "1", "2", "3"));
			commandParamLimits.Add( "ENHMOD", new EnumParameterLimits( "0", "1"));
			commandParamLimits.Add( "TRGHOLDDLY", new FloatParameterLimits( 0, 10000.0f));
			commandParamLimits.Add( "STEPDETECT", new EnumParameterLimits( "0", "1"));

			commandParamLimits.Add( "PWRMODE", new EnumParameterLimits( "0", "1"));
			commandParamLimits.Add( "SPAN", new FloatParameterLimits( 0.0000005f, 1));
			commandParamLimits.Add( "ACQMODE", new EnumParameterLimits( "0", "1"));
			commandParamLimits.Add( "RES", new EnumParameterLimits( "0", "1", "2"));
			commandParamLimits.Add( "AMP", new EnumParameterLimits( "0", "1"));
			commandParamLimits.Add( "THRESHSTATE", new EnumParameterLimits( "0", "1"));
			commandParamLimits.Add( "THRESH", new FloatParameterLimits( -100, 20));
			commandParamLimits.Add( "PEAKCNT", new IntegerParameterLimits( 1, 6));
			commandParamLimits.Add( "FREQ", new FloatParameterLimits( 0, 110));

			commandParamLimits.Add( "CHOLD", new EnumParameterLimits( "0", "1"));

			// Defaults that queries return before any setter has run. The entries for RDBUF and
			// CALDATE have no "?" because those names are dispatched to the query handler as they
			// are.
			rememberedSettings = new Dictionary<string, string>();
			rememberedSettings.Add( "AVGTYP?", "0");
			rememberedSettings.Add( "AVGCNT?", "1");
			rememberedSettings.Add( "BUFFER_SIZE?", "8192");
			rememberedSettings.Add( "BUFFER_STATE?", "0");
			rememberedSettings.Add( "CHAPERT?", "20.00");
			rememberedSettings.Add( "IDNFPGA?", "20150413_135916");
			rememberedSettings.Add( "SETRNG?", "0");
			rememberedSettings.Add( "CHMOD?", "0");
			rememberedSettings.Add( "SCOPEPARAMS?", "20.000, 200");
			rememberedSettings.Add( "TRGSRC?", "0");
			rememberedSettings.Add( "TRGLVL?", "0.00");
			rememberedSettings.Add( "TRGARMTYP?", "3");
			rememberedSettings.Add( "TRGDLY?", "0.00");
			rememberedSettings.Add( "TRGNOISE?", "1");
			rememberedSettings.Add( "TRGEDG?", "0");
			rememberedSettings.Add( "TRGHYST?", "0.0");
			rememberedSettings.Add( "RDBUF", "");
			rememberedSettings.Add( "GATEPARAMS?", "0.000, 20.000, 0.000, 0.000");
			rememberedSettings.Add( "GENABLE?", "0");
			rememberedSettings.Add( "GATEVALUES?", "-99.030,-99.030,-99.030,0.000");
			rememberedSettings.Add( "CWDUTY?", "100.00");
			rememberedSettings.Add( "STATUS?", "0");
			rememberedSettings.Add( "CWREL?", "0");
			rememberedSettings.Add( "AUTOAVG?", "0");
			rememberedSettings.Add( "AUTOAVGSRC?", "1");
			rememberedSettings.Add( "AUTOAVGRES?", "2");
			rememberedSettings.Add( "ENHMOD?", "0");
			rememberedSettings.Add( "CALDATE", "04/14/2016");
			rememberedSettings.Add( "TSLTPARAMS?", "8, 10.000, 0.020, 0.020");
			rememberedSettings.Add( "CALREV?", "0.0");
			rememberedSettings.Add( "TRGHOLDDLY?", "0.00");
			rememberedSettings.Add( "STEPDETECT?", "0");
			rememberedSettings.Add( "*IDN?", "Rendalor,MA24507A,ser_sim,2.0.0.20160101.000000");
			rememberedSettings.Add( "IDN?", "Rendalor,MA24507A,ser_sim,ser_sim,2.0.0.20160101.0");

			// PWR? is dispatched to pwrQueryHandler, which answers from powerMode and does not
			// read this entry.
			rememberedSettings.Add( "PWR?", "-99.99");
			rememberedSettings.Add( "TMP?", "23.3750");
			rememberedSettings.Add( "PWRMODE?", "0");
			rememberedSettings.Add( "SPAN?", "0.021");
			rememberedSettings.Add( "ACQMODE?", "1");
			rememberedSettings.Add( "RES?", "1");
			rememberedSettings.Add( "AMP?", "0");
			rememberedSettings.Add( "THRESHSTATE?", "0");
			rememberedSettings.Add( "THRESH?", "0.0");
			rememberedSettings.Add( "FREQ?", "2");
			rememberedSettings.Add( "PEAKCNT?", "6");

			// Every handler registered below enqueues exactly one response and returns true, which
			// is what keeps ReadLine paired with WriteLine.
			commandHandlers = new Dictionary<string, Func<string, string[], bool>>();
			commandHandlers.Add( "*IDN?", genericQueryHandler);
			commandHandlers.Add( "IDN?", genericQueryHandler);
			commandHandlers.Add( "AVGCNT", genericCommandHandler);
			commandHandlers.Add( "AVGCNT?", genericQueryHandler);
			commandHandlers.Add( "AVGRST", genericCommandHandler);
			commandHandlers.Add( "FREQ", genericCommandHandler);
			commandHandlers.Add( "FREQ?", genericQueryHandler);
			commandHandlers.Add( "PWR?", pwrQueryHandler);
			commandHandlers.Add( "TMP?", genericQueryHandler);
			commandHandlers.Add( "RST", genericCommandHandler);
			commandHandlers.Add( "TRGIMM", genericCommandHandler);
			commandHandlers.Add( "NITRGIMM", genericCommandHandler);
			commandHandlers.Add( "CHOLD", genericCommandHandler);
			commandHandlers.Add( "CHOLD?", genericQueryHandler);
			// Query-style names without a "?" look up their own name. Setters only ever write keys
			// that end in "?", so names without a default, such as PERF_PARSE, always answer ERR.
			commandHandlers.Add( "RDBUF", genericQueryHandler);
			commandHandlers.Add( "AVGTYP", genericCommandHandler);
			commandHandlers.Add( "AVGTYP?", genericQueryHandler);
			commandHandlers.Add( "BUFFER_READ_FULL", genericQueryHandler);
			commandHandlers.Add( "BUFFER_SIZE", genericCommandHandler);
			commandHandlers.Add( "BUFFER_SIZE?", genericQueryHandler);
			commandHandlers.Add( "BUFFER_STATE", genericCommandHandler);
			commandHandlers.Add( "BUFFER_STATE?", genericQueryHandler);
			commandHandlers.Add( "CHAPERT", genericCommandHandler);
			commandHandlers.Add( "CHAPERT?", genericQueryHandler);
			commandHandlers.Add( "IDNFPGA?", genericQueryHandler);
			commandHandlers.Add( "SETRNG", genericCommandHandler);
			commandHandlers.Add( "SETRNG?", genericQueryHandler);
			commandHandlers.Add( "START", genericCommandHandler);
			commandHandlers.Add( "ZERO", genericCommandHandler);
			commandHandlers.Add( "CHMOD", genericCommandHandler);
			commandHandlers.Add( "CHMOD?", genericQueryHandler);
			commandHandlers.Add( "SCOPEPARAMS", genericCommandHandler);
			commandHandlers.Add( "SCOPEPARAMS?", genericQueryHandler);
			commandHandlers.Add( "TRGSRC", genericCommandHandler);
			commandHandlers.Add( "TRGSRC?", genericQueryHandler);
			commandHandlers.Add( "TRGLVL", genericCommandHandler);
			commandHandlers.Add( "TRGLVL?", genericQueryHandler);
			commandHandlers.Add( "TRGARMTYP", genericCommandHandler);
			commandHandlers.Add( "TRGARMTYP?", genericQueryHandler);
			commandHandlers.Add( "TRGDLY", genericCommandHandler);
			commandHandlers.Add( "TRGDLY?", genericQueryHandler);
			commandHandlers.Add( "TRGNOISE", genericCommandHandler);
			commandHandlers.Add( "TRGNOISE?", genericQueryHandler);
			commandHandlers.Add( "TRGEDG", genericCommandHandler);
			commandHandlers.Add( "TRGEDG?", genericQueryHandler);
			commandHandlers.Add( "TRGHYST", genericCommandHandler);
			commandHandlers.Add( "TRGHYST?", genericQueryHandler);
			commandHandlers.Add( "GATEPARAMS", genericCommandHandler);
			commandHandlers.Add( "GATEPARAMS?", genericQueryHandler);
			commandHandlers.Add( "GENABLE", genericCommandHandler);
			commandHandlers.Add( "GENABLE?", genericQueryHandler);
			commandHandlers.Add( "GATEVALUES", genericCommandHandler);
			commandHandlers.Add( "GATEVALUES?", genericQueryHandler);
			commandHandlers.Add( "CWDUTY", genericCommandHandler);
			commandHandlers.Add( "CWDUTY?", genericQueryHandler);
			commandHandlers.Add( "STATUS?", genericQueryHandler);
			commandHandlers.Add( "CWREL", genericCommandHandler);
			commandHandlers.Add( "CWREL?", genericQueryHandler);
			commandHandlers.Add( "STOP", genericCommandHandler);
			commandHandlers.Add( "AUTOAVG", genericCommandHandler);
			commandHandlers.Add( "AUTOAVG?", genericQueryHandler);
			commandHandlers.Add( "AUTOAVGSRC", genericCommandHandler);
			commandHandlers.Add( "AUTOAVGSRC?", genericQueryHandler);
			commandHandlers.Add( "AUTOAVGRES", genericCommandHandler);
			commandHandlers.Add( "AUTOAVGRES?", genericQueryHandler);
			commandHandlers.Add( "ENHMOD", genericCommandHandler);
			commandHandlers.Add( "ENHMOD?", genericQueryHandler);
			commandHandlers.Add( "CALDATE", genericQueryHandler);
			commandHandlers.Add( "SAVE", genericCommandHandler);
			commandHandlers.Add( "RECALL", genericCommandHandler);
			commandHandlers.Add( "DELETE", genericCommandHandler);
			commandHandlers.Add( "TSLTPARAMS", genericCommandHandler);
			commandHandlers.Add( "TSLTPARAMS?", genericQueryHandler);
			commandHandlers.Add( "CALREV?", genericQueryHandler);
			commandHandlers.Add( "TRGHOLDDLY", genericCommandHandler);
			commandHandlers.Add( "TRGHOLDDLY?", genericQueryHandler);
			commandHandlers.Add( "LOADLIST", genericCommandHandler);
			commandHandlers.Add( "LISTSTART", genericCommandHandler);
			commandHandlers.Add( "RESTORECAL", genericCommandHandler);
			commandHandlers.Add( "STEPDETECT", genericCommandHandler);
			commandHandlers.Add( "STEPDETECT?", genericQueryHandler);
			commandHandlers.Add( "EAVG", genericCommandHandler);
			commandHandlers.Add( "EAVG?", genericQueryHandler);
			commandHandlers.Add( "EHK", genericCommandHandler);
			commandHandlers.Add( "EHK?", genericQueryHandler);
			commandHandlers.Add( "ETMP?", genericQueryHandler);
			commandHandlers.Add( "LOAD_CAL_HEADER", genericCommandHandler);
			commandHandlers.Add( "MA", genericCommandHandler);
			commandHandlers.Add( "MB", genericCommandHandler);
			commandHandlers.Add( "MC", genericCommandHandler);
			commandHandlers.Add( "MABC", genericCommandHandler);
			commandHandlers.Add( "MABCT", genericCommandHandler);

			commandHandlers.Add( "PERF_ALLADC?", genericQueryHandler);
			commandHandlers.Add( "PERF_ALLVOLTAGE?", genericQueryHandler);
			commandHandlers.Add( "PERF_MODE?", genericQueryHandler);
			commandHandlers.Add( "PERF_PARSE", genericQueryHandler);
			commandHandlers.Add( "PERF_POWERCALC?", genericQueryHandler);
			commandHandlers.Add( "PERF_SAMPLE?", genericQueryHandler);
			commandHandlers.Add( "UNITTEST_CALCULATELINEARITYFACTOR", genericQueryHandler);
			commandHandlers.Add( "UNITTEST_FREQINTERPOLATE", genericQueryHandler);
			commandHandlers.Add( "UNITTEST_PARSER", genericQueryHandler);
			commandHandlers.Add( "UNITTEST_TEMPERATUREINTERPOLATE", genericQueryHandler);
			commandHandlers.Add( "UNITTEST_VOLTCALC", genericQueryHandler);
			commandHandlers.Add( "FPGA_TEMPERATURE?", genericQueryHandler);
			commandHandlers.Add( "FPGA_VCCINT?", genericQueryHandler);
			commandHandlers.Add( "FPGA_VCCAUX?", genericQueryHandler);
			commandHandlers.Add( "FPGA_VCCBRAM?", genericQueryHandler);
			commandHandlers.Add( "TRIGSTART", genericQueryHandler);
			commandHandlers.Add( "REGRD", genericQueryHandler);
			commandHandlers.Add( "REGWR", genericCommandHandler);
			commandHandlers.Add( "LED", genericCommandHandler);
			commandHandlers.Add( "SPIMEMTST", genericQueryHandler);
			commandHandlers.Add( "ALLTMP?", genericQueryHandler);
			commandHandlers.Add( "UNITTEST_TRMSPOWERCALC", genericQueryHandler);
			commandHandlers.Add( "UNITTEST_REPEATAVG", genericQueryHandler);
			commandHandlers.Add( "PERF_APERTURE", genericQueryHandler);
			commandHandlers.Add( "UNITTEST_BIT0_BIT1_ERROR_STATUS", genericQueryHandler);
			commandHandlers.Add( "UNITTEST_BIT5_ERROR_STATUS", genericQueryHandler);
			commandHandlers.Add( "INTERNAL_TRIGGER_SAMPLES?", genericQueryHandler);
			commandHandlers.Add( "EXTERNAL_TRIGGER_SAMPLES?", genericQueryHandler);
			commandHandlers.Add( "PERF_SCOPE_CT?", genericQueryHandler);
			commandHandlers.Add( "DETECTOR_MODE", genericCommandHandler);
			commandHandlers.Add( "DETECTOR_MODE?", genericQueryHandler);
			commandHandlers.Add( "REBOOT", genericCommandHandler);
			commandHandlers.Add( "LOADFACCAL", genericCommandHandler);
			commandHandlers.Add( "UPDATE", genericCommandHandler);

			// static detector commands

			commandHandlers.Add( "PWRMODE", pwrModeCommandHandler);
			// PWRMODE itself goes to pwrModeCommandHandler, and this query reads the value that
			// handler stores under "PWRMODE?".
			commandHandlers.Add( "PWRMODE?", genericQueryHandler);
			commandHandlers.Add( "SPAN", genericCommandHandler);
			commandHandlers.Add( "SPAN?", genericQueryHandler);
			commandHandlers.Add( "ACQMODE", genericCommandHandler);
			commandHandlers.Add( "ACQMODE?", genericQueryHandler);
			commandHandlers.Add( "RES", genericCommandHandler);
			commandHandlers.Add( "RES?", genericQueryHandler);
			commandHandlers.Add( "AMP", genericCommandHandler);
			commandHandlers.Add( "AMP?", genericQueryHandler);
			commandHandlers.Add( "THRESHSTATE", genericCommandHandler);
			commandHandlers.Add( "THRESHSTATE?", genericQueryHandler);
			commandHandlers.Add( "THRESH", genericCommandHandler);
			commandHandlers.Add( "THRESH?", genericQueryHandler);
			commandHandlers.Add( "PEAKCNT", genericCommandHandler);
			commandHandlers.Add( "PEAKCNT?", genericQueryHandler);
			// The only query whose answer is built from other settings: its format depends on
			// THRESHSTATE?, PEAKCNT? and THRESH?.
			commandHandlers.Add( "PEAKS?", peaksQueryHandler);
		}

		private void debugPrint( string msg)
		{
		}
		
		#region ISensorDriver api

		/// <summary>
		/// Accepts any path and timeout and always reports success. No connection state exists to
		/// open.
		/// </summary>
		public bool Open( string devicePathName, uint timeoutMilliseconds)
		{
			debugPrint( "Open()");

			return true;
		}

		public bool Find( ref List<string> devicePathName)
		{
			debugPrint( "Find()");

			// Replaces whatever the caller's list held with a single fixed device path. The list
			// passed in must not be null.
			devicePathName.Clear();
			devicePathName.Add( @"\\?\usb#vid_0b5b&pid_ff86#0000307#{761ed34a-ccfa-416b-94bb-33486db1f5d5}");

			return true;
		}

		public string ReadSystemError()
		{
			// "SYST:ERR?" is not in the handler table, so this always enqueues and then reads back
			// "BAD CMD".
			WriteLine( "SYST:ERR?");
			return ReadLine();
		}

		public void Close()
		{
			debugPrint( "Close()");
		}

		public string ReadLine()
		{
			debugPrint( "ReadLine()");

			// Queue.Dequeue throws InvalidOperationException when no reply is waiting, for example
			// after a Write call, which enqueues nothing, or after a second ReadLine for a single
			// WriteLine.
			string val = responseQ.Dequeue();
			return val;
		}

		public string ReadString()
		{
			debugPrint( "ReadString()");

			// Always returns an empty string and leaves any queued replies in place for ReadLine.
			return "";
		}

		public bool Write( byte[] dataToSend)
		{
			debugPrint( "Write(Byte[])");

			// Takes no action on the data: no command is parsed and no reply is queued, so only
			// WriteLine produces responses.
			return true;
		}

		public bool Write( string dataToSend)
		{
			debugPrint( "Write(String)");

			return true;
		}

		public bool WriteLine( string dataToSend)
		{
			debugPrint( "WriteLine()");

			string cmd;
			string[] parameters;
			// For example, "GATEPARAMS 0, 20" becomes the command "GATEPARAMS" with the arguments
			// "0" and "20".
			extractCommandAndParameters( dataToSend, out cmd, out parameters);
			// The lookup is case-sensitive, so "avgcnt 4" is answered with BAD CMD.
			if( commandHandlers.ContainsKey( cmd))
			{
				return commandHandlers[cmd]( cmd, parameters);
			}
			else
			{
				// Unknown commands still return true. The failure is reported only through the
				// queued text.
				responseQ.Enqueue( Response.BAD_CMD);

				return true;
			}
		}

		public bool ReadOnePacket( uint maxTransferBytes, ref byte[] data, ref uint bytesRead)
		{
			debugPrint( "ReadOnePacket()");

			// Leaves data and bytesRead exactly as the caller passed them.
			return true;
		}

		public UInt32 ReadPacket( ref string data)
		{
			debugPrint( "ReadPacket()");

			// Always reports zero bytes read and leaves data unchanged.
			return 0;
		}

		private void extractCommandAndParameters( string inputStr, out string command, out string[] parameters)
		{
			// Only the first space separates the name from the arguments, and any later spaces are
			// handled by the per-argument trim. A line that starts with a space yields an empty
			// command name, which is answered with BAD CMD.
			if( inputStr.IndexOf( ' ') != -1)
			{
				command = inputStr.Substring( 0, inputStr.IndexOf( ' ')).Trim();
				string parameterStr = inputStr.Substring(
					inputStr.IndexOf( ' ') + 1,
					inputStr.Length - inputStr.IndexOf( ' ') - 1);
				// A trailing space, as in "AVGCNT ", produces a single empty argument, which a
				// limited command then rejects with ERR.
				parameters = parameterStr.Split( ',');

				for( int i = 0; i < parameters.Length; ++i)
				{
					parameters[i] = parameters[i].Trim();
				}
			}
			else
			{
				// Without a space the whole line is used untrimmed, so a stray trailing carriage
				// return or tab keeps the name from matching any handler.
				command = inputStr;
				parameters = new string[] { };
			}
		}
		#endregion

		/// <summary>
		/// Handles setters and action commands. A limited command needs exactly one argument that
		/// passes its check, while an unlimited command is accepted with any arguments. Each
		/// accepted command overwrites the stored answer for its "?" query.
		/// </summary>
		private bool genericCommandHandler( string cmd, string[] args)
		{
			debugPrint( "genericCommandHandler()");

			if( commandParamLimits.ContainsKey( cmd))
			{
				// Rejects both a missing value and extra ones. "AVGCNT 4,5" answers ERR and leaves
				// the stored value unchanged.
				if( args.Length != 1)
				{
					responseQ.Enqueue( Response.ERR);

					return true;
				}

				if( commandParamLimits[cmd].validate( args[0]))
				{
					responseQ.Enqueue( Response.OK);
					// With only one argument the join adds nothing, so the raw text is stored.
					// "AVGCNT 0016" therefore makes AVGCNT? return "0016".
					rememberedSettings[cmd + "?"] = string.Join( ", ", args);
				}
				else
				{
					responseQ.Enqueue( Response.ERR);
				}
			}
			else
			{
				responseQ.Enqueue( Response.OK);
				// Arguments are stored re-joined with ", ", so "SCOPEPARAMS 10,100" makes
				// SCOPEPARAMS? return "10, 100". Action commands such as RST store an empty string
				// under "RST?", which nothing dispatches.
				rememberedSettings[cmd + "?"] = string.Join( ", ", args);
			}

			return true;
		}

		/// <summary>
		/// Ignores its arguments, so "AVGCNT? 5" returns the stored count exactly as "AVGCNT?"
		/// would.
		/// </summary>
		private bool genericQueryHandler( string cmd, string[] args)
		{
			debugPrint( "genericQueryHandler()");

			// When no value is stored under cmd the query is answered with ERR. Queries registered
			// here without a default in rememberedSettings only answer with a value after the
			// matching command has stored one.
			string val;
			if( !rememberedSettings.TryGetValue( cmd, out val))
			{
				val = Response.ERR;
			}
			responseQ.Enqueue( val);

			return true;
		}

		/// <summary>
		/// Accepts only the exact strings "0" and "1". Anything else, including "00" or a missing
		/// argument, answers ERR and leaves both the mode and the stored value unchanged.
		/// </summary>
		private bool pwrModeCommandHandler( string cmd, string[] args)
		{
			debugPrint( "pwrModeCommandHandler()");

			if( args.Length != 1)
			{
				responseQ.Enqueue( Response.ERR);

				return true;
			}

			if( args[0].Equals( "0"))
			{
				powerMode = PowerMode.Peak;
                responseQ.Enqueue(Response.OK);
                // Keeps PWRMODE? consistent with powerMode, because the query reads this stored
                // string rather than the field.
                rememberedSettings[cmd + "?"] = args[0];
            }
			else if( args[0].Equals( "1"))
			{
				powerMode = PowerMode.Channel;
                responseQ.Enqueue(Response.OK);
                rememberedSettings[cmd + "?"] = args[0];
            }
            else
			{
				responseQ.Enqueue( Response.ERR);
			}

			return true;
		}

		/// <summary>
		/// Both enum values are covered, and powerMode is only ever set to one of them, so exactly
		/// one reading is always queued.
		/// </summary>
		private bool pwrQueryHandler( string cmd, string[] args)
		{
			debugPrint( "pwrQueryHandler()");

			switch( powerMode)
			{
				case PowerMode.Peak:
					responseQ.Enqueue( "-99.99");
					break;

				case PowerMode.Channel:
					responseQ.Enqueue( "-89.99");
					break;
			}
			
			return true;
		}

		/// <summary>
		/// With THRESHSTATE? equal to "0" it returns PEAKCNT? copies of a fixed frequency and power
		/// pair. With any other stored value it returns a single pair whose power is one above
		/// THRESH?.
		/// </summary>
		private bool peaksQueryHandler( string cmd, string[] args)
		{
			debugPrint( "peaksQueryHandler()");

			if( rememberedSettings["THRESHSTATE?"] == "0")
			{
				// only return the max
				string countStr = rememberedSettings["PEAKCNT?"];
				// PEAKCNT is limited to 1 through 6 and its default is "6", so the count is at
				// least one and the trailing-comma removal below always has a comma to remove.
				int count = Convert.ToInt32( countStr);

				StringBuilder resp = new StringBuilder();
				for( int i = 0; i < count; ++i)
				{
					resp.Append( "2000000000,7.3,");
				}
				// Removes the final comma. For example, a count of 2 yields
				// "2000000000,7.3,2000000000,7.3".
				resp.Remove( resp.Length - 1, 1);

				responseQ.Enqueue( resp.ToString());
			}
			else
			{
				// return everything that's over threshold
				string threshStr = rememberedSettings["THRESH?"];
				// THRESH is range-checked as a float before it is stored, so this conversion
				// receives text that already parsed.
				float thresh = Convert.ToSingle( threshStr);

				// For example, after "THRESH -10" the reply is "2000000000,-9". With the default
				// "0.0" it is "2000000000,1".
				responseQ.Enqueue( "2000000000," + (thresh + 1).ToString());
			}

			return true;
		}
	}
}
