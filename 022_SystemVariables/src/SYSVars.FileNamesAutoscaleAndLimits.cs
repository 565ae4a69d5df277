/*
 * Helper routines for the SCPI command tree that read and write instrument state for commands.
 * They cover numbered file-name and electrical-length slots, autoscaling, sweep-type codes, MFGC
 * result export, autocal queries, calibration connector and waveguide kit ids, and limit lines.
 * Most take channel and trace numbers and reach the middle tier through svs_channelptr,
 * svs_traceptr and svs_rfcalibratorptr. Limits are grouped as LimitCollection segments 0–9 and
 * 10–19, simple limits at 20 and 21, and phase limits at LowerTraceLimitCollection[LIM3] and
 * [LIM4]. In svs_set_segments and svs_limit_display, hiding a group first saves each test type
 * into the shared hiddentesttypes array, and showing copies it back, so a hide must come before
 * the matching show.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.Sweep;


namespace SystemVariables
{
	// The SCPI command structure for the VNA implementation is
	// organized in the form of a tree.  Because there are nested
	// branching structures, it is highly unlikely that this basic
	// implementation is reentrant.  The temporary variables are
	// common to all.  There are containers for state that constrain
	// the possible scope of subsequent command parsing to maintain
	// a correspondence to the nested structure of the denoted
	// command.

	/// <summary>
	/// 	The SYSVars class provides the command tree with
	/// 	solution specific routines that provide the middletier
	/// 	interface, and utility routines for storage of temporary
	/// 	results.
	/// </summary>
	public partial class SYSVars
	{
		/// <summary>
		/// Maps slot numbers 2–6 to the fields svs_file2..svs_file6. Any other number, including 0,
		/// negatives or 7, falls through to svs_file1, so this never fails on a bad slot.
		/// </summary>
		private string svs_getfilename(int filenumber)
		{
			string filename = "";
			switch (filenumber)
			{
				case 2:
					filename = svs_file2;
					break;
				case 3:
					filename = svs_file3;
					break;
				case 4:
					filename = svs_file4;
					break;
				case 5:
					filename = svs_file5;
					break;
				case 6:
					filename = svs_file6;
					break;
				case 1:
				default:
					filename = svs_file1;
					break;
			}
			return filename;
		}

		/// <summary>
		/// Numbers 2–4 write ext_length2..ext_length4, and every other value writes ext_length1.
		/// For example, number 9 stores into slot 1.
		/// </summary>
		private void svs_seteleclength(int number, double eleclength)
		{
			switch (number)
			{
				case 2:
					ext_length2 = eleclength;
					break;
				case 3:
					ext_length3 = eleclength;
					break;
				case 4:
					ext_length4 = eleclength;
					break;
				case 1:
				default:
					ext_length1 = eleclength;
					break;
			}
		}

		/// <summary>
		/// Uses the same mapping as svs_seteleclength, including the fallback to ext_length1, so a
		/// set and a get with the same number always touch the same field.
		/// </summary>
		private double svs_geteleclength(int number)
		{
			double eleclength = 0d;
			switch (number)
			{
				case 2:
					eleclength = ext_length2;
					break;
				case 3:
					eleclength = ext_length3;
					break;
				case 4:
					eleclength = ext_length4;
					break;
				case 1:
				default:
					eleclength = ext_length1;
					break;
			}
			return eleclength;
		}

		/// <summary>
		/// Extract file names share the general file slots: ports 1–4 are shifted up by two to
		/// slots 3–6 (port 2 becomes slot 4). Other port values are passed to svs_setfilename
		/// unchanged. Port 1 shares slot 3 with NxN device 2, and port 2 shares slot 4 with the NxN
		/// default.
		/// </summary>
		private void svs_setextract_filename(int portnumber, string filename)
		{
			switch (portnumber)
			{
				case 1:
					portnumber = 3;
					break;
				case 2:
					portnumber = 4;
					break;
				case 3:
					portnumber = 5;
					break;
				case 4:
					portnumber = 6;
					break;
			}
			svs_setfilename(portnumber, filename);
		}

		/// <summary>
		/// Applies the same port-to-slot shift as the setter, but any port outside 1–4 returns an
		/// empty string instead of reading a slot.
		/// </summary>
		private string svs_getextract_filename(int portnumber)
		{
			string filename = "";
			bool validport = true;
			switch (portnumber)
			{
				case 1:
					portnumber = 3;
					break;
				case 2:
					portnumber = 4;
					break;
				case 3:
					portnumber = 5;
					break;
				case 4:
					portnumber = 6;
					break;
				default:
					validport = false;
					break;
			}
			if (validport)
			{
				filename = svs_getfilename(portnumber);
			}
			return filename;
		}

		/// <summary>
		/// Devices 0–2 go to file slots 1–3 (device + 1). Devices 3–5 are cast straight to
		/// NbyNDevicePairsEnum and stored on the channel's NByNApp device pair. Device 6 sets the
		/// IF path de-embed name. Any other device number writes slot 4.
		/// </summary>
		private void svs_setnxn_filename(int channel, int devicenumber, string filename)
		{
			switch (devicenumber)
			{
				case 0:
				case 1:
				case 2:
					svs_setfilename(devicenumber + 1, filename);
					break;
				case 3:
				case 4:
				case 5:
					// The device number itself is the enum value here, so device 4 selects
					// DevicePairs[(NbyNDevicePairsEnum)4].
					svs_channelptr(channel).CurrentApplication.NByNApp.DevicePairs[(MTEnum.NbyNDevicePairsEnum)devicenumber].PathName = filename;
					break;
				case 6:
					svs_channelptr(channel).CurrentApplication.NByNApp.IFPath.IFPathDeembedPathName = filename;
					break;
				default:
					svs_setfilename(4, filename);
					break;
			}
		}

		/// <summary>
		/// Mirrors svs_setnxn_filename device by device, so a value written for a device number is
		/// read back from the same place.
		/// </summary>
		private string svs_getnxn_filename(int channel, int devicenumber)
		{
			string filename = "";
			switch (devicenumber)
			{
				case 0:
				case 1:
				case 2:
					filename = svs_getfilename(devicenumber + 1);
					break;
				case 3:
				case 4:
				case 5:
					filename = svs_channelptr(channel).CurrentApplication.NByNApp.DevicePairs[(MTEnum.NbyNDevicePairsEnum)devicenumber].PathName;
					break;
				case 6:
					filename = svs_channelptr(channel).CurrentApplication.NByNApp.IFPath.IFPathDeembedPathName;
					break;
				default:
					filename = svs_getfilename(4);
					break;
			}
			return filename;
		}

		/// <summary>
		/// Display channels are numbered from 1, so the loop runs 1..NumOfDisplayChannels
		/// inclusive. When the count is zero, nothing is scaled.
		/// </summary>
		private void svs_autoscale_allchannels()
		{
			int numchannels = mts.ChannelCollection.NumOfDisplayChannels;
			for (int channel = 1; channel <= numchannels; channel++)
			{
				svs_autoscale_channel(channel);
			}
		}

		/// <summary>
		/// Autoscales traces 1..NumberOfDisplayTrace of the channel's current application, one at a
		/// time.
		/// </summary>
		private void svs_autoscale_channel(int channel)
		{
			int numtraces = svs_channelptr(channel).CurrentApplication.TraceCollection.NumberOfDisplayTrace;
			for (int trace = 1; trace <= numtraces; trace++)
			{
				svs_traceptr(channel, trace).Autoscale();
			}
		}

		/// <summary>
		/// Returns a sweep code: 3 for a linear frequency sweep, 4 if that linear sweep is
		/// harmonic, and 2 for a segmented sweep made of exactly one discrete segment. Everything
		/// else returns 0, including a segmented sweep with two segments.
		/// </summary>
		private int svs_getlight_swptype(int channel)
		{
			int swptype = 0;
			MTEnum.SweepTypeEnum sweeptype = svs_channelptr(channel).CurrentApplication.SweepType;
			if (sweeptype == MTEnum.SweepTypeEnum.LinearFrequency)
			{
				swptype = 3;
				if (svs_channelptr(channel).CurrentApplication.LinearFrequencySweep.Frequency.IsHarmonicSweep)
				{
					swptype = 4;
				}
			}
			else if (sweeptype == MTEnum.SweepTypeEnum.Segmented
				&& ((ISegmentedSweep)svs_freqbasedptr(channel)).Segments.Count == 1
				&& ((ISegmentedSweep)svs_freqbasedptr(channel)).Segments[0].IsDiscrete)
			{
				swptype = 2;
			}
			return swptype;
		}

		/// <summary>
		/// Creates or truncates filename and writes ASCII text in three parts: a header of
		/// channel-trace-graphtype-paramname, a local timestamp, and one row per displayed point.
		/// Rows index freqdata, topdata and bottomdata by point up to DisplayNumPoints, so those
		/// arrays must hold at least that many entries.
		/// </summary>
		private void svs_getgcresults(int channel, int trace, string filename, bool usetabs)
		{
			ITrace traceptr = svs_traceptr(channel, trace);
			IMFGC mfgc = traceptr.MFGC;
			double[] freqdata = mfgc.GetFreqData();
			List<float> topdata = new List<float>();
			List<float> bottomdata = new List<float>();
			mfgc.GetResultData(ref topdata, ref bottomdata);

			// usetabs picks the column separator only. With commas, a three-column row has the
			// shape "f,top,bottom"; with tabs, the commas become tab characters.
			string twocolumnformat = "";
			string threecolumnformat = "";
			if (usetabs)
			{
				twocolumnformat = "{0}\t{1}";
				threecolumnformat = "{0}\t{1}\t{2}";
			}
			else
			{
				twocolumnformat = "{0},{1}";
				threecolumnformat = "{0},{1},{2}";
			}

			using (FileStream stream = new FileStream(filename, FileMode.Create, FileAccess.Write))
			{
				// Encoding.ASCII writes any non-ASCII character, for example in ParamName, as '?'.
				using (StreamWriter writer = new StreamWriter(stream, Encoding.ASCII))
				{
					writer.WriteLine(string.Format("{0}-{1}-{2}-{3}",
						svs_channelptr(channel).ChannelNumber,
						traceptr.TraceNum,
						traceptr.GraphType,
						((IResponseSetting)traceptr.Response).ParamName));
					// "G" is the general date/time pattern of the current culture, so this line's
					// layout depends on the machine's culture settings.
					writer.WriteLine(DateTime.Now.ToString("G"));
					for (int point = 0; point < mfgc.DisplayNumPoints; point++)
					{
						// When the trace has two graph elements, the bottom result is written as a
						// third column. Otherwise only frequency and the top result appear.
						if (svs_numgraphelements(channel, trace) == 2)
						{
							writer.WriteLine(string.Format(threecolumnformat,
								svs_convertdouble(freqdata[point], true),
								svs_convertfloat(topdata[point], true),
								svs_convertfloat(bottomdata[point], true)));
						}
						else
						{
							writer.WriteLine(string.Format(twocolumnformat,
								svs_convertdouble(freqdata[point], true),
								svs_convertfloat(topdata[point], true)));
						}
					}
				}
			}
		}

		/// <summary>
		/// Sends the calibrator reset command before reading the serial number, so every query
		/// resets the unit first.
		/// </summary>
		private string svs_getautocalserial(int channel)
		{
			svs_rfcalibratorptr(channel).ACParams.sendResetCommand();
			string serial = svs_rfcalibratorptr(channel).ACParams.getSerialNumber();
			return serial;
		}

		/// <summary>
		/// Resets the calibrator the same way, then returns the getHandShake value as the autocal
		/// type code.
		/// </summary>
		private int svs_getautocaltype(int channel)
		{
			svs_rfcalibratorptr(channel).ACParams.sendResetCommand();
			int autocaltype = svs_rfcalibratorptr(channel).ACParams.getHandShake();
			return autocaltype;
		}

		/// <summary>
		/// GetResultData fills its first list with top data and its second with bottom data.
		/// Swapping the arguments makes result receive whichever half gettop asks for, and the
		/// other list is dropped.
		/// </summary>
		public List<float> svs_getsingleifddataelement(int channel, int trace, bool gettop)
		{
			ITrace traceptr = svs_traceptr(channel, trace);
			IMFGC mfgc = traceptr.MFGC;
			List<float> result = new List<float>();
			List<float> other = new List<float>();
			if (gettop)
			{
				mfgc.GetResultData(ref result, ref other);
			}
			else
			{
				mfgc.GetResultData(ref other, ref result);
			}
			return result;
		}

		/// <summary>
		/// Returns the first path Directory.GetFiles gives for the pattern, or an empty string when
		/// nothing matches. GetFiles does not promise an order, and it throws if path does not
		/// exist.
		/// </summary>
		public string svs_findfirstfilematch(string path, string searchpattern)
		{
			string[] files = Directory.GetFiles(path, searchpattern);
			return files.Length > 0 ? files[0] : "";
		}

		/// <summary>
		/// The simple lower limit lives at LimitCollection[21]. Y1 and Y2 get the same value to
		/// form a flat line, and the limit is then switched on as Lower via svs_turn_simplelimit
		/// Type 2, so setting a value also enables it.
		/// </summary>
		private void svs_set_lower_limit(float value, int channel, int trace)
		{
			svs_traceptr(channel, trace).LimitController.LimitCollection[21].Y1 = value;
			svs_traceptr(channel, trace).LimitController.LimitCollection[21].Y2 = value;
			svs_turn_simplelimit(channel, trace, 2, 1);
		}

		/// <summary>
		/// The lower phase limit lives at LowerTraceLimitCollection[LIM4]. It is made flat and then
		/// enabled through svs_turn_simplelimit2 with Type 2.
		/// </summary>
		private void svs_set_lower_limit_phase(float value, int channel, int trace)
		{
			svs_traceptr(channel, trace).LimitController.LowerTraceLimitCollection[LIM4].Y1 = value;
			svs_traceptr(channel, trace).LimitController.LowerTraceLimitCollection[LIM4].Y2 = value;
			svs_turn_simplelimit2(channel, trace, 2, 1);
		}

		/// <summary>
		/// The simple upper limit lives at LimitCollection[20]. It is made flat and switched on as
		/// Upper via Type 1.
		/// </summary>
		private void svs_set_upper_limit(float value, int channel, int trace)
		{
			svs_traceptr(channel, trace).LimitController.LimitCollection[20].Y1 = value;
			svs_traceptr(channel, trace).LimitController.LimitCollection[20].Y2 = value;
			svs_turn_simplelimit(channel, trace, 1, 1);
		}

		/// <summary>
		/// The upper phase limit lives at LowerTraceLimitCollection[LIM3]. It is made flat and
		/// enabled through svs_turn_simplelimit2 with Type 1.
		/// </summary>
		private void svs_set_upper_limit_phase(float value, int channel, int trace)
		{
			svs_traceptr(channel, trace).LimitController.LowerTraceLimitCollection[LIM3].Y1 = value;
			svs_traceptr(channel, trace).LimitController.LowerTraceLimitCollection[LIM3].Y2 = value;
			svs_turn_simplelimit2(channel, trace, 1, 1);
		}

		/// <summary>
		/// Only Y1 is read, because the setters and svs_set_limit_delta_value keep Y2 equal to Y1
		/// on this segment.
		/// </summary>
		private float svs_get_lower_limit(int channel, int trace)
		{
			float value = svs_traceptr(channel, trace).LimitController.LimitCollection[21].Y1;
			return value;
		}

		private float svs_get_lower_limit_phase(int channel, int trace)
		{
			float value = svs_traceptr(channel, trace).LimitController.LowerTraceLimitCollection[LIM4].Y1;
			return value;
		}

		private float svs_get_upper_limit(int channel, int trace)
		{
			float value = svs_traceptr(channel, trace).LimitController.LimitCollection[20].Y1;
			return value;
		}

		private float svs_get_upper_limit_phase(int channel, int trace)
		{
			float value = svs_traceptr(channel, trace).LimitController.LowerTraceLimitCollection[LIM3].Y1;
			return value;
		}

		/// <summary>
		/// Type 0 works on the phase pair LIM3/LIM4, and any other Type works on simple limits
		/// 20/21. Only the lower limit moves: by (upper − lower) − value, so the new gap equals
		/// value. For example, upper 10, lower 2 and value 5 give a delta of 3, a new lower of 5
		/// and a gap of 5.
		/// </summary>
		public void svs_set_limit_delta_value(int channel, int trace, int Type, float value)
		{
			float delta = 0f;
			ILimitController limits = null;
			if (Type == 0)
			{
				delta = svs_traceptr(channel, trace).LimitController.LowerTraceLimitCollection[LIM3].Y1 - svs_traceptr(channel, trace).LimitController.LowerTraceLimitCollection[LIM4].Y1;
				delta -= value;
				svs_traceptr(channel, trace).LimitController.LowerTraceLimitCollection[LIM4].Y1 = svs_traceptr(channel, trace).LimitController.LowerTraceLimitCollection[LIM4].Y1 + delta;
				// Y2 is copied from the updated Y1 so the moved lower limit stays a flat line.
				svs_traceptr(channel, trace).LimitController.LowerTraceLimitCollection[LIM4].Y2 = svs_traceptr(channel, trace).LimitController.LowerTraceLimitCollection[LIM4].Y1;
				return;
			}
			delta = svs_traceptr(channel, trace).LimitController.LimitCollection[20].Y1 - svs_traceptr(channel, trace).LimitController.LimitCollection[21].Y1;
			delta -= value;
			svs_traceptr(channel, trace).LimitController.LimitCollection[21].Y1 = svs_traceptr(channel, trace).LimitController.LimitCollection[21].Y1 + delta;
			svs_traceptr(channel, trace).LimitController.LimitCollection[21].Y2 = svs_traceptr(channel, trace).LimitController.LimitCollection[21].Y1;
		}

		/// <summary>
		/// Returns upper minus lower for the same pair svs_set_limit_delta_value adjusts, so
		/// setting a value and reading it back give the same gap.
		/// </summary>
		public float svs_get_limit_delta_value(int channel, int trace, int Type)
		{
			float delta = 0f;
			if (Type == 0)
			{
				delta = svs_traceptr(channel, trace).LimitController.LowerTraceLimitCollection[LIM3].Y1 - svs_traceptr(channel, trace).LimitController.LowerTraceLimitCollection[LIM4].Y1;
			}
			else
			{
				delta = svs_traceptr(channel, trace).LimitController.LimitCollection[20].Y1 - svs_traceptr(channel, trace).LimitController.LimitCollection[21].Y1;
			}
			return delta;
		}

		/// <summary>
		/// The trace number is replaced by svs_ltrace's result and used both for the
		/// hiddentesttypes row (trace − 1) and for svs_traceptr. Type 0 hides segments 0–19 and
		/// restores 20, 21, LIM3 and LIM4. Any other Type does the reverse. Calling it twice with
		/// the same Type saves Off over the stored types, and the later restore then yields Off.
		/// </summary>
		private void svs_set_segments(int channel, int trace, int Type)
		{
			trace = svs_ltrace(channel, trace);
			if (Type == 0)
			{
				// The loop runs 0..NUMLIMITS inclusive, but only indices 0–21, LIM3 and LIM4
				// change anything; the rest fall through all branches.
				for (int index = 0; index <= NUMLIMITS; index++)
				{
					if (index >= 0 && index <= 19)
					{
						// The current test type is saved before being switched Off so the opposite
						// mode can put it back.
						hiddentesttypes[trace - 1, index] = svs_traceptr(channel, trace).LimitController.LimitCollection[index].TestType;
						svs_traceptr(channel, trace).LimitController.LimitCollection[index].TestType = MTEnum.LimitTestType.Off;
					}
					else if (index == 20 || index == 21)
					{
						svs_traceptr(channel, trace).LimitController.LimitCollection[index].TestType = hiddentesttypes[trace - 1, index];
					}
					else if (index == LIM3 || index == LIM4)
					{
						svs_traceptr(channel, trace).LimitController.LowerTraceLimitCollection[index].TestType = hiddentesttypes[trace - 1, index];
					}
				}
				return;
			}
			for (int index = 0; index <= NUMLIMITS; index++)
			{
				if (index >= 0 && index <= 19)
				{
					svs_traceptr(channel, trace).LimitController.LimitCollection[index].TestType = hiddentesttypes[trace - 1, index];
				}
				else if (index == 20 || index == 21)
				{
					hiddentesttypes[trace - 1, index] = svs_traceptr(channel, trace).LimitController.LimitCollection[index].TestType;
					svs_traceptr(channel, trace).LimitController.LimitCollection[index].TestType = MTEnum.LimitTestType.Off;
				}
				else if (index == LIM3 || index == LIM4)
				{
					hiddentesttypes[trace - 1, index] = svs_traceptr(channel, trace).LimitController.LowerTraceLimitCollection[index].TestType;
					svs_traceptr(channel, trace).LimitController.LowerTraceLimitCollection[index].TestType = MTEnum.LimitTestType.Off;
				}
			}
		}

		private void svs_set_microstrip_connectortype(int channel, int port, int connectr)
		{
			switch (svs_rfcalibratorptr(channel).CalMethod)
			{
				case MTEnum.CalMethod.SOLT:
				case MTEnum.CalMethod.SOLR:
					svs_rfcalibratorptr(channel).SolxParams.PortConnectors[(MTEnum.PortNumberEnum)(port - 1)].Connector.ConnectorSex = MTEnum.ConnectorSex.Male;
					svs_rfcalibratorptr(channel).SolxParams.PortConnectors[(MTEnum.PortNumberEnum)(port - 1)].Connector.ConnectorType = (CalKitConst.SOLXConnectorId)connectr;
					break;
				case MTEnum.CalMethod.SSLT:
					svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[(MTEnum.PortNumberEnum)(port - 1)].Connector.ConnectorSex = MTEnum.ConnectorSex.Male;
					svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[(MTEnum.PortNumberEnum)(port - 1)].Connector.ConnectorType = (CalKitConst.SSLTConnectorId)(connectr - 11);
					break;
				case MTEnum.CalMethod.SSST:
					svs_rfcalibratorptr(channel).SSSTParams.PortConnectors[(MTEnum.PortNumberEnum)(port - 1)].Connector.ConnectorSex = MTEnum.ConnectorSex.Male;
					svs_rfcalibratorptr(channel).SSSTParams.PortConnectors[(MTEnum.PortNumberEnum)(port - 1)].Connector.ConnectorType = (CalKitConst.SSSTConnectorId)(connectr - 11);
					break;
				default:
					throw new Exception("SVS:Invalid microstrip connector type for the given calibration method");
			}
		}

		private int svs_get_microstrip_connectortype(int channel, int port)
		{
			int connectr = 0;
			switch (svs_rfcalibratorptr(channel).CalMethod)
			{
				case MTEnum.CalMethod.SOLT:
				case MTEnum.CalMethod.SOLR:
					connectr = (int)svs_rfcalibratorptr(channel).SolxParams.PortConnectors[(MTEnum.PortNumberEnum)(port - 1)].Connector.ConnectorType;
					break;
				case MTEnum.CalMethod.SSLT:
					connectr = 11 + (int)svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[(MTEnum.PortNumberEnum)(port - 1)].Connector.ConnectorType;
					break;
				case MTEnum.CalMethod.SSST:
					connectr = 11 + (int)svs_rfcalibratorptr(channel).SSSTParams.PortConnectors[(MTEnum.PortNumberEnum)(port - 1)].Connector.ConnectorType;
					break;
				default:
					throw new Exception("SVS:Invalid microstrip connector type for the given calibration method");
			}
			return connectr;
		}

		private void svs_set_waveguidekit_type(int channel, int kittype)
		{
			switch (svs_rfcalibratorptr(channel).CalMethod)
			{
				case MTEnum.CalMethod.SOLT:
				case MTEnum.CalMethod.SOLR:
					svs_rfcalibratorptr(channel).SolxParams.WaveGuideKitId = (CalKitConst.SOLXWaveGuideKitId)kittype;
					break;
				case MTEnum.CalMethod.SSLT:
					svs_rfcalibratorptr(channel).SSLTParams.WaveGuideKitId = (CalKitConst.SSLTWaveGuideKitId)kittype;
					break;
				case MTEnum.CalMethod.SSST:
					svs_rfcalibratorptr(channel).SSSTParams.WaveGuideKitId = (CalKitConst.SSSTWaveGuideKitId)kittype;
					break;
				case MTEnum.CalMethod.LRL:
				case MTEnum.CalMethod.LRM:
					break;
				default:
					throw new Exception("SVS:Invalid waveguide type for the given calibration method");
			}
		}

		private int svs_get_waveguidekit_type(int channel)
		{
			int kittype = 0;
			switch (svs_rfcalibratorptr(channel).CalMethod)
			{
				case MTEnum.CalMethod.SOLT:
				case MTEnum.CalMethod.SOLR:
					kittype = (int)svs_rfcalibratorptr(channel).SolxParams.WaveGuideKitId;
					break;
				case MTEnum.CalMethod.SSLT:
					kittype = (int)svs_rfcalibratorptr(channel).SSLTParams.WaveGuideKitId;
					break;
				case MTEnum.CalMethod.SSST:
					kittype = (int)svs_rfcalibratorptr(channel).SSSTParams.WaveGuideKitId;
					break;
				case MTEnum.CalMethod.LRL:
				case MTEnum.CalMethod.LRM:
					kittype = (int)((ITRXCal)svs_rfcalibratorptr(channel).LRXParams).WaveGuideParams.KitId;
					break;
				default:
					throw new Exception("SVS:Invalid waveguide type for the given calibration method");
			}
			return kittype;
		}

		/// <summary>
		/// Type 2 toggles the lower-group segments 10–19, and any other Type toggles the upper
		/// group 0–9. val 0 saves each type into hiddentesttypes and turns it Off. Any other val
		/// copies the saved types back. The matching display status is set to 0 or 1 to match.
		/// </summary>
		private void svs_limit_display(int channel, int trace, int Type, int val)
		{
			trace = svs_ltrace(channel, trace);
			if (Type == 2)
			{
				if (val == 0)
				{
					for (int index = 10; index <= 19; index++)
					{
						hiddentesttypes[trace - 1, index] = svs_traceptr(channel, trace).LimitController.LimitCollection[index].TestType;
						svs_traceptr(channel, trace).LimitController.LimitCollection[index].TestType = MTEnum.LimitTestType.Off;
					}
					svs_LowerLimitDisplayStatus = 0;
					return;
				}
				for (int index = 10; index <= 19; index++)
				{
					svs_traceptr(channel, trace).LimitController.LimitCollection[index].TestType = hiddentesttypes[trace - 1, index];
				}
				svs_LowerLimitDisplayStatus = 1;
				return;
			}
			if (val == 0)
			{
				for (int index = 0; index <= 9; index++)
				{
					hiddentesttypes[trace - 1, index] = svs_traceptr(channel, trace).LimitController.LimitCollection[index].TestType;
					svs_traceptr(channel, trace).LimitController.LimitCollection[index].TestType = MTEnum.LimitTestType.Off;
				}
				svs_UpperLimitDisplayStatus = 0;
				return;
			}
			for (int index = 0; index <= 9; index++)
			{
				svs_traceptr(channel, trace).LimitController.LimitCollection[index].TestType = hiddentesttypes[trace - 1, index];
			}
			svs_UpperLimitDisplayStatus = 1;
		}

		/// <summary>
		/// Backed by one field, not by channel or trace, so it reflects the most recent
		/// svs_limit_display call on any trace.
		/// </summary>
		private int svs_LowerLimitDisplayStatus
		{
			get { return LowerLimitDisplayStatus; }
			set { LowerLimitDisplayStatus = value; }
		}

		private int svs_UpperLimitDisplayStatus
		{
			get { return UpperLimitDisplayStatus; }
			set { UpperLimitDisplayStatus = value; }
		}

		/// <summary>
		/// Returns the active segment number, kept within 0–19 so edits never reach simple limits
		/// 20/21. An out-of-range stored value is written back as 0, so this read can change state:
		/// a stored 20 becomes 0.
		/// </summary>
		private int svs_alsnum(int channel, int trace)
		{
			int segment = svs_traceptr(channel, trace).LimitController.ActiveLimitSegmentNum;
			if (segment < 0 || segment > 19)
			{
				segment = 0;
				svs_traceptr(channel, trace).LimitController.ActiveLimitSegmentNum = segment;
			}
			return segment;
		}

		/// <summary>
		/// Like every coordinate setter below, it writes one end of the active segment and then
		/// calls svs_ActiveSegmentDisplay with 1, so editing a coordinate also turns that segment
		/// on.
		/// </summary>
		private void svs_ActiveSegmentHorizontalStopPos(int channel, int trace, double value)
		{
			svs_traceptr(channel, trace).LimitController.LimitCollection[svs_alsnum(channel, trace)].X2 = value;
			svs_ActiveSegmentDisplay(channel, trace, 1);
		}

		/// <summary>
		/// Read overload of the same coordinate; no display change.
		/// </summary>
		private double svs_ActiveSegmentHorizontalStopPos(int channel, int trace)
		{
			double value = svs_traceptr(channel, trace).LimitController.LimitCollection[svs_alsnum(channel, trace)].X2;
			return value;
		}

		private void svs_ActiveSegmentVerticalStopPos(int channel, int trace, float value)
		{
			svs_traceptr(channel, trace).LimitController.LimitCollection[svs_alsnum(channel, trace)].Y2 = value;
			svs_ActiveSegmentDisplay(channel, trace, 1);
		}

		private float svs_ActiveSegmentVerticalStopPos(int channel, int trace)
		{
			float value = svs_traceptr(channel, trace).LimitController.LimitCollection[svs_alsnum(channel, trace)].Y2;
			return value;
		}

		private void svs_ActiveSegmentHorizontalStartPos(int channel, int trace, double value)
		{
			svs_traceptr(channel, trace).LimitController.LimitCollection[svs_alsnum(channel, trace)].X1 = value;
			svs_ActiveSegmentDisplay(channel, trace, 1);
		}

		public double svs_ActiveSegmentHorizontalStartPos(int channel, int trace)
		{
			double value = svs_traceptr(channel, trace).LimitController.LimitCollection[svs_alsnum(channel, trace)].X1;
			return value;
		}

		private void svs_ActiveSegmentVerticalStartPos(int channel, int trace, float value)
		{
			svs_traceptr(channel, trace).LimitController.LimitCollection[svs_alsnum(channel, trace)].Y1 = value;
			svs_ActiveSegmentDisplay(channel, trace, 1);
		}

		private float svs_ActiveSegmentVerticalStartPos(int channel, int trace)
		{
			float value = svs_traceptr(channel, trace).LimitController.LimitCollection[svs_alsnum(channel, trace)].Y1;
			return value;
		}

		/// <summary>
		/// Out-of-range numbers are reset to 0 instead of throwing, so 25 selects segment 0. The
		/// chosen segment is then switched on.
		/// </summary>
		private void svs_set_active_segment(int channel, int trace, int value)
		{
			if (value < 0 || value > 19)
			{
				value = 0;
			}
			svs_traceptr(channel, trace).LimitController.ActiveLimitSegmentNum = value;
			svs_ActiveSegmentDisplay(channel, trace, 1);
		}

		/// <summary>
		/// A value of 0 turns the segment Off. Otherwise segments 10–19 become Lower and 0–9 Upper;
		/// for example, segment 12 with value 1 becomes Lower. Nothing is saved to hiddentesttypes
		/// here.
		/// </summary>
		private void svs_ActiveSegmentDisplay(int channel, int trace, int value)
		{
			MTEnum.LimitTestType testtype = MTEnum.LimitTestType.Upper;
			int segment = svs_alsnum(channel, trace);
			if (segment >= 10 && segment <= 19)
			{
				testtype = MTEnum.LimitTestType.Lower;
			}
			if (value == 0)
			{
				testtype = MTEnum.LimitTestType.Off;
			}
			svs_traceptr(channel, trace).LimitController.LimitCollection[segment].TestType = testtype;
		}

		/// <summary>
		/// Returns 1 for any test type other than Off.
		/// </summary>
		private int svs_ActiveSegmentDisplay(int channel, int trace)
		{
			int display = 1;
			if (svs_traceptr(channel, trace).LimitController.LimitCollection[svs_alsnum(channel, trace)].TestType == MTEnum.LimitTestType.Off)
			{
				display = 0;
			}
			return display;
		}

		/// <summary>
		/// The active segment is deleted and a new one added at the same index, then set Off so the
		/// cleared segment is not tested.
		/// </summary>
		private void svs_ClearActiveSegment(int channel, int trace)
		{
			int segment = svs_alsnum(channel, trace);
			svs_traceptr(channel, trace).LimitController.DeleteLimitSegmentAt(segment);
			svs_traceptr(channel, trace).LimitController.AddLimitSegmentAt(segment);
			svs_traceptr(channel, trace).LimitController.LimitCollection[segment].TestType = MTEnum.LimitTestType.Off;
		}

		/// <summary>
		/// Chains a new segment onto the active one. The next segment starts at the active
		/// segment's end point. When isbegin is true it also ends there; otherwise it ends at the
		/// linear sweep's stop frequency with Y 0. For example, active 3 ending at (2e9, −10) gives
		/// segment 4 a start of (2e9, −10).
		/// </summary>
		private void svs_begin_next_limit(int channel, int trace, bool isbegin)
		{
			// The end point must be read before the active number advances, since svs_alsnum then
			// points at the new segment.
			double xpos = svs_traceptr(channel, trace).LimitController.LimitCollection[svs_alsnum(channel, trace)].X2;
			float ypos = svs_traceptr(channel, trace).LimitController.LimitCollection[svs_alsnum(channel, trace)].Y2;
			int segment = svs_alsnum(channel, trace);
			// Segments 9 and 19 close the upper and lower groups, so chaining past them would
			// cross into the other group or past segment 19.
			if (segment == 9 || segment == 19)
			{
				throw new Exception("Segment number out range");
			}
			segment++;
			// svs_set_active_segment also switches the new segment on through
			// svs_ActiveSegmentDisplay.
			svs_set_active_segment(channel, trace, segment);
			svs_traceptr(channel, trace).LimitController.LimitCollection[svs_alsnum(channel, trace)].X1 = xpos;
			svs_traceptr(channel, trace).LimitController.LimitCollection[svs_alsnum(channel, trace)].Y1 = ypos;
			if (!isbegin)
			{
				xpos = svs_channelptr(channel).CurrentApplication.LinearFrequencySweep.Frequency.StopFreq;
				ypos = 0f;
			}
			svs_traceptr(channel, trace).LimitController.LimitCollection[svs_alsnum(channel, trace)].X2 = xpos;
			svs_traceptr(channel, trace).LimitController.LimitCollection[svs_alsnum(channel, trace)].Y2 = ypos;
		}

		/// <summary>
		/// Rebuilds the trace's limit list from scratch. Frequencies come from the active channel's
		/// source range in mts.Configuration, not from the channel argument. After ClearAll,
		/// NUMLIMITS segments are added spanning lowfreq–highfreq at 0 and Off, and the trace's
		/// hiddentesttypes row is reset to Off. Each segment gets a circle radius of 540.
		/// </summary>
		public void svs_setup_lightning_limits(int channel, int trace)
		{
			double lowfreq = mts.Configuration.ActiveChannelLowSrcFreq;
			double highfreq = mts.Configuration.ActiveChannelHighSrcFreq;
			float zero = 0f;
			float upperphase = 540f;
			float lowerphase = -540f;
			ITrace traceptr = svs_traceptr(channel, trace);
			traceptr.LimitController.ClearAll();
			for (int index = 0; index < NUMLIMITS; index++)
			{
				traceptr.LimitController.AddLimitSegment(lowfreq, zero, highfreq, zero, MTEnum.LimitTestType.Off, zero);
				hiddentesttypes[trace - 1, index] = MTEnum.LimitTestType.Off;
				// Reading by index right after each AddLimitSegment relies on each add appending
				// one entry to both LimitCollection and LowerTraceLimitCollection.
				ILimitSegment segment = traceptr.LimitController.LimitCollection[index];
				ILimitSegment lowersegment = traceptr.LimitController.LowerTraceLimitCollection[index];
				segment.CircleRadius = upperphase;
				// Upper groups (0–9 and 20) get +540 on the lower trace, lower groups (10–19 and
				// 21) get −540, and the phase pair reverses this with LIM3 at +540 and LIM4 at
				// −540 on the main collection.
				if (index >= 0 && index <= 9 || index == 20)
				{
					segment.Y1 = zero;
					segment.Y2 = zero;
					lowersegment.Y1 = upperphase;
					lowersegment.Y2 = upperphase;
				}
				else if (index >= 10 && index <= 19 || index == 21)
				{
					segment.Y1 = zero;
					segment.Y2 = zero;
					lowersegment.Y1 = lowerphase;
					lowersegment.Y2 = lowerphase;
				}
				else if (index == LIM3)
				{
					segment.Y1 = upperphase;
					segment.Y2 = upperphase;
					lowersegment.Y1 = zero;
					lowersegment.Y2 = zero;
				}
				else if (index == LIM4)
				{
					segment.Y1 = lowerphase;
					segment.Y2 = lowerphase;
					lowersegment.Y1 = zero;
					lowersegment.Y2 = zero;
				}
			}
		}

		/// <summary>
		/// Type 2 targets index 21 with Lower, and any other Type targets index 20 with Upper. val
		/// 0 saves the current type and turns it Off. Any other val sets Upper or Lower directly
		/// rather than restoring the saved type.
		/// </summary>
		private void svs_turn_simplelimit(int channel, int trace, int Type, int val)
		{
			int index = 0;
			trace = svs_ltrace(channel, trace);
			MTEnum.LimitTestType testtype = MTEnum.LimitTestType.Off;
			if (Type == 2)
			{
				index = 21;
				testtype = MTEnum.LimitTestType.Lower;
			}
			else
			{
				index = 20;
				testtype = MTEnum.LimitTestType.Upper;
			}
			if (val == 0)
			{
				hiddentesttypes[trace - 1, index] = svs_traceptr(channel, trace).LimitController.LimitCollection[index].TestType;
				svs_traceptr(channel, trace).LimitController.LimitCollection[index].TestType = MTEnum.LimitTestType.Off;
				return;
			}
			svs_traceptr(channel, trace).LimitController.LimitCollection[index].TestType = testtype;
		}

		/// <summary>
		/// Reports 1 when the simple limit at 21 (Type 2) or 20 (other Types) has any test type
		/// other than Off.
		/// </summary>
		private int svs_query_simplelimit(int channel, int trace, int Type)
		{
			int state = 0;
			int index = 0;
			if (Type == 2)
			{
				index = 21;
			}
			else
			{
				index = 20;
			}
			if (svs_traceptr(channel, trace).LimitController.LimitCollection[index].TestType != MTEnum.LimitTestType.Off)
			{
				state = 1;
			}
			return state;
		}
	}
}
