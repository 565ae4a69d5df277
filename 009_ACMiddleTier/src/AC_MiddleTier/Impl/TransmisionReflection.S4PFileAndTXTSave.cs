/*
 * Writes the channel's S-parameter data as Touchstone-style text through a StreamWriter the caller
 * supplies, and holds helpers for TXT saves and calibration labels. The two writers read the point
 * count, frequency list, calibration status and S-parameter buffers from ChannelComponents, and
 * the unit, number format and header choice from SysCtrl. Each data row is built from padsize,
 * which right-aligns the frequency, and buildsxx, which formats each complex value. The
 * SaveTXTFile overloads only choose a TXTformat and hand off to ProcessTXTFile. The private Get
 * helpers turn port and calibration enums into label text, and GetCalTypePortSelection returns a
 * calibration type while appending its ports to a ref string.
 */
namespace AC_MiddleTier.Impl
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;

    using AC_MiddleTierPublic;
    using static AC_MiddleTierPublic.MTEnum;
    using AC_SerialIO;
    
    using CenterSpace.NMath.Core;


    internal partial class TransmisionReflection   : ApplicationBase,ITransmissionReflection
    {
	    #region S4P File Save Functions
	    /// <summary>
	    /// Writes a four-port file in a fixed order: optional "!" header lines, the "#" option
	    /// line, a port-selection comment, then four text lines per point. The 16 S-parameter
	    /// buffers and the frequency list must each hold at least numpts entries. A short list
	    /// throws an index exception, which the catch below logs after part of the file has been
	    /// written.
	    /// </summary>
	    public void ProcessS4PFile(StreamWriter sw,string fname)
	    {
		    try
		    {
			    ChannelEnum tempChanNum=ChannelComponents.ChanNum;
			    int numpts = (int)ChannelComponents.ChannelData.NumPoints;
			    ApplicationEnum tempapp=ChannelComponents.ApplicationConfiguration.AppName;

                List<int> freqindexlist = new List<int>();
                List<double> freqvals = new List<double>();
                // In a swept-frequency power sweep every point shares one frequency, so the list
                // is filled with numpts copies of the frequency at PwrSwpFreqIndex and indexes 0..numpts-1.
                if (!ChannelComponents.ApplicationConfiguration.IsPowerSweepSweptFreq)
                {
                    freqindexlist = ChannelComponents.FrequencyIndexes;
                    freqvals = ChannelComponents.FrequencySweep.FreqListDisplay;
                }
                else
                {
                    IPostProcessingParam post = ChannelComponents.PostProcessingParam;
                    for (int i = 0; i < numpts; i++)
                    {
                        freqindexlist.Add(i);
                        // The frequency at PwrSwpFreqIndex is written and scaled like any other
                        // frequency in the loop below.
                        freqvals.Add(ChannelComponents.FrequencySweep.FreqListDisplay[post.PwrSwpFreqIndex]);
                    }
                }

			    bool caltag=ChannelComponents.TrCalibrator.CalStatus;

			    ISparamDataCollection sXP=ChannelComponents.SparamData;
			    int i1;
			    string sfreq,newline;

			    
			    // Gathers the 16 buffers under SparamSXPEnum keys so the point loop can look each
			    // one up by key. Add throws on a repeated key, so each key appears exactly once.
			    IDictionary <SparamSXPEnum,List<FloatComplex>> data=new Dictionary<SparamSXPEnum,List<FloatComplex>>();
			    FreqMode freqmode=SysCtrl.FreqDispMode;
			    ConvMode convmode=SysCtrl.SparamConvMode;
			    bool Optionalheader=SysCtrl.IncludeOptionalHeaderForDataFile;
			    
			    string temppstring="Port_1234";

			    data.Add(SparamSXPEnum.S11,sXP[SparamTableEnum.S11].DataBuffer);
			    data.Add(SparamSXPEnum.S21,sXP[SparamTableEnum.S21].DataBuffer);
			    data.Add(SparamSXPEnum.S31,sXP[SparamTableEnum.S31].DataBuffer);
			    data.Add(SparamSXPEnum.S41,sXP[SparamTableEnum.S41].DataBuffer);
			    
			    data.Add(SparamSXPEnum.S12,sXP[SparamTableEnum.S12].DataBuffer);
			    data.Add(SparamSXPEnum.S22,sXP[SparamTableEnum.S22].DataBuffer);
			    data.Add(SparamSXPEnum.S32,sXP[SparamTableEnum.S32].DataBuffer);
			    data.Add(SparamSXPEnum.S42,sXP[SparamTableEnum.S42].DataBuffer);
			    
			    data.Add(SparamSXPEnum.S13,sXP[SparamTableEnum.S13].DataBuffer);
			    data.Add(SparamSXPEnum.S23,sXP[SparamTableEnum.S23].DataBuffer);
			    data.Add(SparamSXPEnum.S33,sXP[SparamTableEnum.S33].DataBuffer);
			    data.Add(SparamSXPEnum.S43,sXP[SparamTableEnum.S43].DataBuffer);
			    
			    data.Add(SparamSXPEnum.S14,sXP[SparamTableEnum.S14].DataBuffer);
			    data.Add(SparamSXPEnum.S24,sXP[SparamTableEnum.S24].DataBuffer);
			    data.Add(SparamSXPEnum.S34,sXP[SparamTableEnum.S34].DataBuffer);
			    data.Add(SparamSXPEnum.S44,sXP[SparamTableEnum.S44].DataBuffer);
			    
			    // Keeps the writer's current line ending so it can be restored after the last row;
			    // until then every WriteLine ends with Environment.NewLine.
			    newline=sw.NewLine;
			    sw.NewLine 	= System.Environment.NewLine;
			    
			    // In Touchstone text a leading "!" marks a comment, so these lines carry a
			    // timestamp, the upper-cased file name, channel, application and calibration state
			    // without changing the data. A null fname passes the empty-string test and throws
			    // at ToUpper, and the catch logs it.
			    if (Optionalheader)
			    {
				    sw.WriteLine("! {0}",DateTime.Now.ToString());
				    if (fname!="")
					    sw.WriteLine("! {0}",fname.ToUpper());
				    sw.WriteLine("! {0}",buildchannel(tempChanNum));
				    sw.WriteLine("! {0}",buildapp(tempapp));
				    if (caltag)
					    sw.WriteLine("! CORRECTED.DATA");
				    else
					    sw.WriteLine("! RAW.DATA");
			    }

			    // Only HZ sets a spacer. It makes "FREQ.HZ " the same width as "FREQ.KHZ" so the
			    // column headings line up in every unit.
			    string unitstring="";
			    string headerspacer="";
			    // Any FreqMode outside the listed cases falls to HZ, so the unit text and the
			    // number scaling in the point loop stay consistent.
			    switch (freqmode)
			    {
				    default:
				    case FreqMode.HZ:
					    unitstring="HZ";
					    headerspacer=" ";
					    break;
				    case FreqMode.KHZ:
					    unitstring="KHZ";
					    break;
				    case FreqMode.MHZ:
					    unitstring="MHZ";
					    break;
				    case FreqMode.GHZ:
					    unitstring="GHZ";
					    break;
			    }
			
			    // The option line "# <unit> S <format> R 50.0" declares the frequency unit,
			    // S-parameter data, the number format and a 50 ohm reference. The format is RI, MA
			    // or DB, and an unknown ConvMode falls to RI, which matches the default branch in
			    // buildsxx.
			    switch (convmode)
			    {
				    default:
				    case ConvMode.RI:
					    sw.WriteLine("# "+unitstring+" S RI R 50.0");
					    if (Optionalheader)
					    {
						    sw.WriteLine("! FREQ."+unitstring+headerspacer+"         S11RE        S11IM         S12RE        S12IM         S13RE        S13IM         S14RE        S14IM         ");
						    sw.WriteLine("!		       S21RE        S21IM         S22RE        S22IM         S23RE        S23IM         S24RE        S24IM         ");
						    sw.WriteLine("!		       S31RE        S31IM         S32RE        S32IM         S33RE        S33IM         S34RE        S34IM         ");
						    sw.WriteLine("!		       S41RE        S41IM         S42RE        S42IM         S43RE        S43IM         S44RE        S44IM         ");
					    }
					    break;
				    case ConvMode.MA:
					    sw.WriteLine("# "+unitstring+" S MA R 50.0");
					    if (Optionalheader)
					    {
						    sw.WriteLine("! FREQ."+unitstring+headerspacer+"     S11M            S11A       S12M            S12A       S13M            S13A       S14M            S14A      ");
						    sw.WriteLine("!		   S21M            S21A       S22M            S22A       S23M            S23A       S24M            S24A        ");
						    sw.WriteLine("!		   S31M            S31A       S32M            S32A       S33M            S33A       S34M            S34A        ");
						    sw.WriteLine("!		   S41M            S41A       S42M            S42A       S43M            S43A       S44M            S44A        ");
					    }
					    break;
				    case ConvMode.DB:
					    sw.WriteLine("# "+unitstring+" S DB R 50.0");
					    if (Optionalheader)
					    {
						    sw.WriteLine("! FREQ."+unitstring+headerspacer+"        S11DB        S11A          S12DB        S12A          S13DB        S13A          S14DB        S14A ");
						    sw.WriteLine("!		      S21DB        S21A          S22DB        S22A          S23DB        S23A          S24DB        S24A ");
						    sw.WriteLine("!		      S31DB        S31A          S32DB        S32A          S33DB        S33A          S34DB        S34A ");
						    sw.WriteLine("!		      S41DB        S41A          S42DB        S42A          S43DB        S43A          S44DB        S44A ");
					    }
					    break;
			    }
			
			    sw.WriteLine("!; PortSelection: "+temppstring);

                // The frequency is scaled to the chosen unit with enough decimals to keep 1 Hz
                // resolution: F0, F3, F6 and F9. For example, 1.5e9 Hz in GHZ becomes
                // "1.500000000" (11 characters), and padsize left-pads it with 2 spaces to 13.
                for (i1 = 0; i1 < numpts; i1++)
			    {
				    sfreq="";
				    switch (freqmode)
				    {
					    default:
					    case FreqMode.HZ:
						    sfreq=padsize(13,string.Format("{0,0:F0}",freqvals[i1]));
						    break;
					    case FreqMode.KHZ:
						    sfreq=padsize(13,string.Format("{0,0:F3}",(freqvals[i1]/1000.0)));
						    break;
					    case FreqMode.MHZ:
						    sfreq=padsize(13,string.Format("{0,0:F6}",(freqvals[i1]/1000000.0)));
						    break;
					    case FreqMode.GHZ:
						    sfreq=padsize(13,string.Format("{0,0:F9}",(freqvals[i1]/1000000000.0)));
						    break;
				    }
				    // A new dictionary per point holds the formatted strings. The loop steps the
				    // enum by ++, so every value from S11 to S44 must be one of the 16 keys added
				    // above, or data[j] throws and the catch logs it.
				    IDictionary <SparamSXPEnum,string> datastrings=new Dictionary<SparamSXPEnum,string>();
				    for (SparamSXPEnum j=SparamSXPEnum.S11;j<=SparamSXPEnum.S44;j++)
					    datastrings.Add(j,buildsxx(data[j][i1],convmode));
				    // The first line carries the frequency and row 1 (S11 to S14). The next three
				    // lines start with spaces and tabs and carry rows 2 to 4, so each point spans
				    // four text lines in matrix row order.
				    sw.WriteLine(" {0} {1} {2} {3} {4} ",
					    sfreq,
					    datastrings[SparamSXPEnum.S11],
					    datastrings[SparamSXPEnum.S12],
					    datastrings[SparamSXPEnum.S13],
					    datastrings[SparamSXPEnum.S14]);
				    sw.WriteLine(" \t\t   {0} {1} {2} {3}",
					    datastrings[SparamSXPEnum.S21],
					    datastrings[SparamSXPEnum.S22],
					    datastrings[SparamSXPEnum.S23],
					    datastrings[SparamSXPEnum.S24]);
				    sw.WriteLine(" \t\t   {0} {1} {2} {3}",
					    datastrings[SparamSXPEnum.S31],
					    datastrings[SparamSXPEnum.S32],
					    datastrings[SparamSXPEnum.S33],
					    datastrings[SparamSXPEnum.S34]);
				    sw.WriteLine(" \t\t   {0} {1} {2} {3}",
					    datastrings[SparamSXPEnum.S41],
					    datastrings[SparamSXPEnum.S42],
					    datastrings[SparamSXPEnum.S43],
					    datastrings[SparamSXPEnum.S44]);
			    }
			    sw.NewLine=newline;
		    }
		    catch (Exception ee)
		    {
			    // The exception is logged and not rethrown, so the caller sees a normal return and
			    // the writer keeps whatever was written before the failure.
			    MtELWrapper.WriteErrorToEventLog("Exception caught in trying to save s4p file.", ee);
		    }
	    }
	
	    /// <summary>
	    /// Follows the same steps as the four-port writer for two ports, with the same header, unit
	    /// and option-line logic. It differs in two ways: each point is a single line ordered S11,
	    /// S21, S12, S22, and no port-selection line is written. The buffers read at l11 to l22
	    /// must hold at least numpts entries.
	    /// </summary>
	    public void ProcessS2PFileOld(StreamWriter sw,string fname)
	    {
		    try
		    {
			    ChannelEnum tempChanNum=ChannelComponents.ChanNum;
			    int numpts = (int)ChannelComponents.ChannelData.NumPoints;
			    ApplicationEnum tempapp=ChannelComponents.ApplicationConfiguration.AppName;

                List<int> freqindexlist = new List<int>();
                List<double> freqvals = new List<double>();
                if (!ChannelComponents.ApplicationConfiguration.IsPowerSweepSweptFreq)
                {
                    freqindexlist = ChannelComponents.FrequencyIndexes;
                    freqvals = ChannelComponents.FrequencySweep.FreqListDisplay;
                }
                else
                {
                    IPostProcessingParam post = ChannelComponents.PostProcessingParam;
                    for (int i = 0; i < numpts; i++)
                    {
                        freqindexlist.Add(i);
                        freqvals.Add(ChannelComponents.FrequencySweep.FreqListDisplay[post.PwrSwpFreqIndex]);
                    }
                }

                bool caltag = ChannelComponents.TrCalibrator.CalStatus;

			    ISparamDataCollection sXP=ChannelComponents.SparamData;
			    int i1;
			    string sfreq,s11,s12,s21,s22,newline,frequnitstring,spacerstring;

			    List<FloatComplex> l11,l12,l21,l22;
			    FreqMode freqmode=SysCtrl.FreqDispMode;
			    ConvMode convmode=SysCtrl.SparamConvMode;
			    bool Optionalheader=SysCtrl.IncludeOptionalHeaderForDataFile;
			    l11=sXP[SparamTableEnum.S11].DataBuffer;
			    l12=sXP[SparamTableEnum.S12].DataBuffer;
			    l21=sXP[SparamTableEnum.S21].DataBuffer;
			    l22=sXP[SparamTableEnum.S22].DataBuffer;
			    // The original line ending is put back after the loop, on the same pattern as the
			    // four-port writer.
			    newline=sw.NewLine;
			    sw.NewLine 	= System.Environment.NewLine;

			    if (Optionalheader)
			    {
				    sw.WriteLine("! {0}",DateTime.Now.ToString());
				    if (fname!="")
					    sw.WriteLine("! {0}",fname.ToUpper());
				    sw.WriteLine("! {0}",buildchannel(tempChanNum));
				    sw.WriteLine("! {0}",buildapp(tempapp));
				    if (caltag)
					    sw.WriteLine("! CORRECTED.DATA");
				    else
					    sw.WriteLine("! RAW.DATA");
			    }
			    frequnitstring="";
			    spacerstring="";
			    // As in the four-port writer, only HZ gets a spacer so the header columns align
			    // across units, and unknown modes fall to HZ.
			    switch (freqmode)
			    {
				    default:
				    case FreqMode.HZ:
					    frequnitstring="HZ";
					    spacerstring=" ";
					    break;
				    case FreqMode.KHZ:
					    frequnitstring="KHZ";
					    break;
				    case FreqMode.MHZ:
					    frequnitstring="MHZ";
					    break;
				    case FreqMode.GHZ:
					    frequnitstring="GHZ";
					    break;
			    }
			
			    switch (convmode)
			    {
				    default:
				    case ConvMode.RI:
					    sw.WriteLine("# "+frequnitstring+" S RI R 50.0");
					    if (Optionalheader)
					    {
						    sw.WriteLine("! FREQ."+frequnitstring+spacerstring+"         S11RE        S11IM         S21RE        S21IM         S12RE        S12IM         S22RE        S22IM");
					    }
					    break;
				    case ConvMode.MA:
					    sw.WriteLine("# "+frequnitstring+" S MA R 50.0");
					    if (Optionalheader)
					    {
						    sw.WriteLine("! FREQ."+frequnitstring+spacerstring+"     S11M            S11A       S21M            S21A       S12M            S12A       S22M            S22A");
					    }
					    break;
				    case ConvMode.DB:
					    sw.WriteLine("# "+frequnitstring+" S DB R 50.0");
					    if (Optionalheader)
					    {
						    sw.WriteLine("! FREQ."+frequnitstring+spacerstring+"        S11DB        S11A          S21DB        S21A          S12DB        S12A          S22DB        S22A");
					    }
					    break;
			    }
			
			    for (i1 = 0; i1 < numpts; i1++)
			    {
				    sfreq="";
				    switch (freqmode)
				    {
					    default:
					    case FreqMode.HZ:
						       sfreq=padsize(13,string.Format("{0,0:F0}",freqvals[i1]));
						    break;
					    case FreqMode.KHZ:
						    sfreq=padsize(13,string.Format("{0,0:F3}",(freqvals[i1]/1000.0)));
						    break;
					    case FreqMode.MHZ:
						    sfreq=padsize(13,string.Format("{0,0:F6}",(freqvals[i1]/1000000.0)));
						    break;
					    case FreqMode.GHZ:
						    sfreq=padsize(13,string.Format("{0,0:F9}",(freqvals[i1]/1000000000.0)));
						    break;
				    }
				    // The values are computed in the Touchstone two-port column order, S21 before
				    // S12, which matches the header written above.
				    s11=buildsxx(l11[i1],convmode);
				    s21=buildsxx(l21[i1],convmode);
				    s12=buildsxx(l12[i1],convmode);
				    s22=buildsxx(l22[i1],convmode);
				    sw.WriteLine(" {0} {1} {2} {3} {4}",sfreq,s11,s21,s12,s22);
			    }
			    sw.NewLine=newline;
		    }
		    catch (Exception ee)
		    {
			    MtELWrapper.WriteErrorToEventLog("Exception caught in trying to save s2p file.", ee);
		    }
	    }

        /// <summary>
        /// Formats one complex value as two text columns for the chosen ConvMode. RI writes real
        /// and imaginary parts in F7, each padded to 13 characters. MA writes the magnitude in E6
        /// with no padding, then the angle. DB writes 10*log10(re²+im²), which equals 20*log10|S|,
        /// then the angle. Angles are atan2 in radians multiplied by 57.295776 (180/π) to give
        /// degrees. For example, 0.5+0.5i gives "-3.0103000" and "45.0000000" in DB. Any other
        /// ConvMode returns an empty string.
        /// </summary>
        public string buildsxx(FloatComplex sxx, ConvMode cvm)
        {
            string retsxx = "";
            float Re = sxx.Real;
            float Im = sxx.Imag;
            string momiestring = "";
            string angstring = "";

            switch (cvm)
            {
                case ConvMode.RI:
                    momiestring = string.Format("{0,0:F7}", Re);
                    angstring = string.Format("{0,0:F7}", Im);
                    retsxx = padsize(13, momiestring) + padsize(13, angstring);
                    break;
                case ConvMode.MA:
                    momiestring = string.Format("{0,0:E6}", NMathFunctions.Sqrt((Re * Re + Im * Im)));
                    angstring = string.Format("{0,0:F7}", (57.295776f * NMathFunctions.Atan2(Im, Re)));
                    retsxx = momiestring + padsize(13, angstring);
                    break;
                case ConvMode.DB:
                    momiestring = string.Format("{0,0:F7}", (10.0f * NMathFunctions.Log10(Re * Re + Im * Im)));
                    angstring = string.Format("{0,0:F7}", (57.295776f * NMathFunctions.Atan2(Im, Re)));
                    retsxx = padsize(13, momiestring) + padsize(13, angstring);
                    break;
            }
            return retsxx;
        }

        /// <summary>
        /// Left-pads with spaces up to pad characters, and strings already that long come back
        /// unchanged. The loop compares before it increments, so it runs pad minus length times:
        /// "1.5" with pad 13 gets 10 spaces.
        /// </summary>
        public string padsize(int pad, string unpad)
        {
            string padstring = unpad;
            int strlen = padstring.Length;
            while (strlen++ < pad)
                padstring = ' ' + padstring;
            return padstring;
        }
	    #endregion

        /// <summary>
        /// A true tabflag selects tab-separated output and false selects comma-separated output.
        /// Both paths end in the same ProcessTXTFile call as the other overload.
        /// </summary>
        public override void SaveTXTFile(string fileName, bool tabflag)
        {
            TXTformat ttx = TXTformat.CSV;
            if (tabflag)
                ttx = TXTformat.TAB;
            ProcessTXTFile(fileName, ttx);
        }
        public override void SaveTXTFile(string fileName, TXTformat txtformat)
        {
            ProcessTXTFile(fileName, txtformat);
        }

        /// <summary>
        /// Picks the effective power list for the response's driving port. With the external ports
        /// test set on, drives from PORT1 or PORT2 read the PORT1 entry and every other port reads
        /// the PORT2 entry, so a PORT3 drive uses the PORT2 list. Otherwise the driving port is
        /// used as is.
        /// </summary>
        private List<float> GetAppropriatePowerList(IResponse r)
        {
            PortNumberEnum port = r.DrivingPort;
            if (SysConfig.IsExternalPortsTestSetOn)
            {
                if (((port == PortNumberEnum.PORT1)) || (port == PortNumberEnum.PORT2))
                {
                    port = PortNumberEnum.PORT1;
                }
                else
                {
                    port = PortNumberEnum.PORT2;
                }
            }
            return LinearPowerSweep.PowerSweepPortPowerCollection[port].EffPowerListDisplay;
        }

        /// <summary>
        /// Turns a transmission port pair into its label. Values not listed keep the initial "Port
        /// 1,2".
        /// </summary>
        private string GetPortSelection(TransmissionPort p)
        {
            string selection = "Port 1,2";
            switch (p)
            {
                case TransmissionPort.PORT12:
                    selection = "Port 1,2";
                    break;
                case TransmissionPort.PORT13:
                    selection = "Port 1,3";
                    break;
                case TransmissionPort.PORT14:
                    selection = "Port 1,4";
                    break;
                case TransmissionPort.PORT23:
                    selection = "Port 2,3";
                    break;
                case TransmissionPort.PORT24:
                    selection = "Port 2,4";
                    break;
                case TransmissionPort.PORT34:
                    selection = "Port 3,4";
                    break;
            }
            return selection;
        }

        /// <summary>
        /// Returns true only for Full2Port, TRLLine and LRRLine. GetCalTypePortSelection uses it to
        /// label any two-port cal family member done with one of these methods as a full two-port
        /// cal.
        /// </summary>
        private bool isLRX(CalMethod method)
        {
            bool res = false;
            switch (method)
            {
                case CalMethod.Full2Port:
                case CalMethod.TRLLine:
                case CalMethod.LRRLine:
                    res =true;
                    break;
                default:
                    res = false;
                    break;
            }
            return res;
        }

        /// <summary>
        /// Turns a CalPort value into the text GetCalTypePortSelection appends to the caller's port
        /// string. A value with no case keeps the initial "PORT.1.2".
        /// </summary>
        private string GetPortSelection(CalPort p)
        {
            string selection = "PORT.1.2";
            switch (p)
            {
                case CalPort.PORT1:
                    {
                        selection = ".PORT[1]";
                    }
                    break;
                case CalPort.PORT12:
                    {
                        selection = ".PORT 1,2";
                    }
                    break;
                case CalPort.PORT123:
                    {
                        selection = ".PORT.1.2.3";
                    }
                    break;
                case CalPort.PORT124:
                    {
                        selection = ".PORT.1.2.4";
                    }
                    break;
                case CalPort.PORT13:
                    {
                        selection = ".PORT.1.3";
                    }
                    break;
                case CalPort.PORT134:
                    {
                        selection = ".PORT.1.3.4";
                    }
                    break;
                case CalPort.PORT14:
                    {
                        selection = ".PORT.1.4";
                    }
                    break;
                case CalPort.PORT2:
                    {
                        selection = ".PORT.2";
                    }
                    break;
                case CalPort.PORT23:
                    {
                        selection = ".PORT.2.3";
                    }
                    break;
                case CalPort.PORT234:
                    {
                        selection = ".PORT.2.3.4";
                    }
                    break;
                case CalPort.PORT24:
                    {
                        selection = ".PORT.2.4";
                    }
                    break;
                case CalPort.PORT3:
                    {
                        selection = ".PORT.3";
                    }
                    break;
                case CalPort.PORT34:
                    {
                        selection = "PORT.3.4";
                    }
                    break;
                case CalPort.PORT4:
                    {
                        selection = ".PORT.4";
                    }
                    break;
                case CalPort.PORT1234:
                    {
                        selection = ".PORT.1.2.3.4";
                    }
                    break;
            }
            return selection;
        }
        /// <summary>
        /// Maps a two-port subset type to its label and returns an empty string for any type not
        /// listed, so the caller's concatenation then has nothing after the prefix.
        /// </summary>
        private string GetAppropriateTwoPortCaltype(TwoPortCalType type)
        {
            string caltype = "";
            switch (type)
            { 
                case TwoPortCalType.FullTwoPortCal:
                    caltype = "FULL.TWO.PORT.CAL";
                    break;
                case TwoPortCalType.OnePathTwoPortForward:
                    caltype = "ONE.PATH.TWO.PORT.FORWARD";
                    break;
                case TwoPortCalType.OnePathTwoPortReverse:
                    caltype = "ONE.PATH.TWO.PORT.REVERSE";
                    break;
            }
            return caltype;
        }
        //Gets the cal type and appends the port selection to port
        private string GetCalTypePortSelection(AC_MiddleTierPublic.PostProcessing.IRFCalibrator rfCal, ref string port)
        {
            // A CalType with no case leaves calType empty and does not touch port. Each listed
            // case appends its port text to whatever the caller already put in port, and does not
            // replace it.
            string calType = "";
            switch (rfCal.ExistingCal.CalType)
            {
                case CalType.FourPortCal:
                    calType = "FULL.FOUR.PORT.CAL";
                    port += GetPortSelection(rfCal.ExistingCal.PortSelection);
                    break;
                case CalType.OnePort:
                case CalType.OnePortExt:
                case CalType.SOLT:
                    calType = "ONE.PORT.CAL";
                    port += GetPortSelection(rfCal.ExistingCal.PortSelection);
                    break;
                case CalType.ThreePortCal:
                    calType = "FULL.THREE.PORT.CAL";
                    port += GetPortSelection(rfCal.ExistingCal.PortSelection);
                    break;
                case CalType.TwoPorExt:
                case CalType.TwoPortFwd:
                case CalType.TwoPortRev:
                case CalType.EasyTwoPort:
                    {
                        // The two-port family is labelled in one of three ways. An LRX method
                        // gives FULL.TWO.PORT.CAL, with ports 1,2 or, with the external test set
                        // on, the stored selection. A non-LRX method with the external test set on
                        // describes the CAL.A subset and, if used, CAL.B. Any other case uses
                        // CAL.A's type with fixed ports 1,2.
                        if (isLRX(rfCal.ExistingCal.CalMethod))
                        {
                            calType = "FULL.TWO.PORT.CAL";
                            if (!SysConfig.IsExternalPortsTestSetOn)
                            {
                                port += ".PORT.1.2";
                            }
                            else
                            {
                                port += GetPortSelection(rfCal.ExistingCal.PortSelection);
                            }
                        }
                        else if (SysConfig.IsExternalPortsTestSetOn)
                        {
                            // calType and port are built in step with matching "CAL.A:" prefixes.
                            // For example, calType can become "CAL.A: FULL.TWO.PORT.CAL   CAL.B:
                            // ONE.PATH.TWO.PORT.FORWARD".
                            calType = "CAL.A: " + GetAppropriateTwoPortCaltype(rfCal.ExistingCal.TwoPortSubSets[CalNum.CalA].CalType);
                            port += "CAL.A: " + GetPortSelection(rfCal.ExistingCal.TwoPortSubSets[CalNum.CalA].PortSelection);
                            // CAL.B text is added to both strings only when that subset is marked
                            // used, so a single-subset cal shows CAL.A alone.
                            if (rfCal.ExistingCal.TwoPortSubSets[CalNum.CalB].IsUsed)
                            {
                                calType += "   CAL.B: " + GetAppropriateTwoPortCaltype(rfCal.ExistingCal.TwoPortSubSets[CalNum.CalB].CalType);
                                port += "  CAL.B: " + GetPortSelection(rfCal.ExistingCal.TwoPortSubSets[CalNum.CalB].PortSelection);
                            }
                        }
                        else
                        {
                            calType = GetAppropriateTwoPortCaltype(rfCal.ExistingCal.TwoPortSubSets[CalNum.CalA].CalType);
                            port += ".PORT.1.2";
                        }
                    }
                    break;
                case CalType.ThroughAndFreqRespAdapter:
                case CalType.ThroughAndFreqRespReceiver:
                case CalType.ThroughAndFreqRespReceiverAdapter:
                case CalType.TRLTransFreqResp:
                    // The four through-and-frequency-response types share one label and take their
                    // ports from the stored selection.
                    calType = "TRANS.FREQ.RESPONSE";
                    port += GetPortSelection(rfCal.ExistingCal.PortSelection);
                    break;
                case CalType.ThroughAndMatch:
                case CalType.ThroughAndMatchNormalize:
                case CalType.ThroughAndMatchOutput:
                case CalType.TRLResponse:
                    // The through-and-match and TRL response types share the RESPONSE label and,
                    // like the case above, take their ports from the stored selection.
                    calType = "RESPONSE";
                    port += GetPortSelection(rfCal.ExistingCal.PortSelection);
                    break;
            }
            return calType;
        }
    }
}
