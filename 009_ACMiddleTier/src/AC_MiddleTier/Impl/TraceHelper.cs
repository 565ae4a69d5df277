/*
 * Writes one trace's data to text or XML files and reads XML data files back into the trace.
 * ProcessDataFile writes space-padded, tab-separated or comma-separated text: an optional
 * "!"-prefixed header, a column-name line from buildelementnames, then one line per point from
 * buildtracedata. The XML writers produce a DataFile element with TypeSaved and NumPoints
 * attributes (plus Graphtype for formatted files), holding Point_n children whose text is
 * "x;value" or "x;value;value". Unformatted files carry raw complex data and formatted files carry
 * graph-converted values. The two parse methods read these files back, cap the point count and
 * hand the lists to the parent trace. All data comes from the parent Trace and its channel
 * components, which the convenience properties reach afresh on each access, and the build* helpers
 * turn enum values into the fixed header words.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Text;
using XMLHelper = Mobius_USB_Interface.XMLHelper;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// CLASS: TraceHelper
    /// </summary>
    /// 



    internal partial class TraceHelper
    {
        /// <summary>
        /// Prefix put in front of every header line and of the column-name line in the text format.
        /// The constructor sets it to "!", while the graph-type line is written with a literal "#"
        /// instead.
        /// </summary>
        private string commentTag;
        /// <summary>
        /// Only stores the comment prefix and the owning trace and reads nothing from the trace
        /// yet. Channel, averaging and system settings are looked up later, on each call that needs
        /// them.
        /// </summary>
        public TraceHelper(Trace parent)
        {

            commentTag = "!";
            Parent = parent;
        }
         
        #region local convenience property

        /// <summary>
        /// Resolved through Parent.ActionClass on every access rather than cached, so each save or
        /// parse sees the channel components current at that moment. A null Parent or ActionClass
        /// throws here.
        /// </summary>
        private IIApplicationAccessPoint ChannelComponents
        {
            get
            {
                return Parent.ActionClass.ChannelComponents;
            }
        }

        /// <summary>
        /// Averaging settings of the same channel. Both header writers read its on/off flag and its
        /// factor from here.
        /// </summary>
        private AC_MiddleTierPublic.IAveraging Averaging
        {
            get
            {
                return ChannelComponents.AveragingControl;
            }
        }

        /// <summary>
        /// Wraps the private parent field declared at the end of the class. The methods use the
        /// field and this property interchangeably, so both always refer to the same trace.
        /// </summary>
        internal Trace Parent
        {
            get { return parent; }
            set { parent = value; }
        }
       

        #endregion local convenience property

        /// <summary>
        /// createoptionalheader()
        /// </summary>
        /// 





        private void CreateOptionalHeader(string fileName, int index, bool tabflag, string tabchar, System.IO.StreamWriter sw, bool timedomainok)
        {     
            // Writes the text header one line at a time, each starting with commentTag. The lines
            // are: a name line, the current time, channel, application, correction state with cal
            // type, averaging, IF bandwidth, trace number, then the padded PARAMETER and SMOOTHING
            // lines and, when timedomainok is true, a TIMEDOMAIN line. sw must already be open;
            // ProcessDataFile sets and restores its line ending around this call.
            AC_MiddleTierPublic.MTEnum.ChannelEnum chan = parent.ActionClass.ChannelNumber;
            AC_MiddleTierPublic.MTEnum.ApplicationEnum appname = parent.ActionClass.AppName;
            bool calstatus = ChannelComponents.TrCalibrator.CalStatus;
            AC_MiddleTierPublic.MTEnum.CalType caltype = ChannelComponents.TrCalibrator.CalType;

            bool avgon = Averaging.AveragingIsOn;
            AC_MiddleTierPublic.MTEnum.AveragingTypeEnum avgtype = Averaging.Type;
            int avgfac = Averaging.AveragingFactor;
            int avgsweepcount = Averaging.AveragingSweepCount;
            AC_MiddleTierPublic.MTEnum.IFBWEnum IFBW = ChannelComponents.ApplicationConfiguration.IFBW;

            // With tab or comma output the first line is the file name in upper case. The
            // space-padded default format writes a fixed literal instead.
            if (tabflag)
                sw.WriteLine(commentTag + fileName.ToUpper());
            else
                sw.WriteLine(commentTag + "MS4647A");

            // Spaces in the culture-formatted time are replaced with dots, so the time stays a
            // single space-free token like the other header words.
            string timestring = System.DateTime.Now.ToString();
            sw.WriteLine(commentTag + timestring.Replace(' ', '.'));
            sw.WriteLine(commentTag + buildchannel(chan));
            sw.WriteLine(commentTag + buildapp(appname));

            // The calibration-type line follows only when correction is on. With correction off a
            // single RF.CORRECTION.OFF line is written.
            if (!calstatus)
                sw.WriteLine(commentTag + "RF.CORRECTION.OFF");
            else
            {
                sw.WriteLine(commentTag + "RF.CORRECTION.ON");
                sw.WriteLine(commentTag + buildcaltype(caltype));
            }

            // Only the averaging factor is printed when averaging is on, for example "!AVERAGING:
            // 16".
            if (avgon)
            {
                sw.WriteLine(commentTag + "AVERAGING: " + avgfac.ToString());
            }
            else
                sw.WriteLine(commentTag + "AVERAGING.OFF");

            sw.WriteLine(commentTag + "IF.BANDWIDTH: " + buildifbw(IFBW));
            // TraceNum is joined by plain concatenation, so trace 3 gives "!TRACE Num:3" with no
            // padding in any format.
            string tempstring = commentTag  + "TRACE Num:" + parent.TraceNum;
            sw.WriteLine(tempstring);

            // The labelled lines from here on share one layout. In the space format the label is
            // right-padded to 14 characters and the value to 18, then joined by tabchar, which is
            // a space there; in tab or comma formats neither part is padded. For example
            // "!PARAMETER:" (11 characters) gains 3 trailing spaces and "S21" gains 15.
            tempstring = commentTag + "PARAMETER:";
            if (!tabflag)
                tempstring = padright(14, tempstring);

            // timestring is reused from here on as a general value holder for the parameter,
            // smoothing and time-domain words, not the time.
            timestring = buildparameter(parent.Response);

            if (!tabflag)
                timestring = padright(18, timestring);

            tempstring += tabchar + timestring;

            sw.WriteLine(tempstring);

            // SMOOTHING is written for every format and for live and memory traces alike, whereas
            // the XML header writes it only for formatted files.
            tempstring = commentTag + "SMOOTHING:";
            if (!tabflag)
                tempstring = padright(14, tempstring);

            // The smoothing percentage prints as, for example, "5 %"; with smoothing off the value
            // is "OFF".
            if (parent.Smoothing.IsOn)
            {
                timestring = parent.Smoothing.Percentage + " %";
            }
            else
            {
                timestring = "OFF";
            }

            if (!tabflag)
                timestring = padright(18, timestring);


            tempstring += tabchar + timestring;
            sw.WriteLine(tempstring);



            // TIMEDOMAIN appears only when time-domain options are available for the trace. It
            // reads BANDPASS, LOWPASS for any other active domain type, or OFF when the transform
            // is not applied or its type is off.
            if (timedomainok)
            {
                tempstring = commentTag + "TIMEDOMAIN:";
                if (!tabflag)
                    tempstring = padright(14, tempstring);
                AC_MiddleTierPublic.PostProcessing.ITimeDomain td = parent.TimeDomain;

                if ((td.IsApply) && (td.DomainType != AC_MiddleTierPublic.MTEnum.TDModeEnum.TDMODE_OFF))
                {
                    if (td.DomainType == AC_MiddleTierPublic.MTEnum.TDModeEnum.TDMODE_BANDPASS)
                        timestring = "BANDPASS";
                    else timestring = "LOWPASS";

                    
                }
                else
                {
                    timestring = "OFF";
                }

                

                if (!tabflag)
                    timestring = padright(18, timestring);
                tempstring += tabchar + timestring;
                sw.WriteLine(tempstring);
            }


        }  // end createoptionalheader(int, bool)

        /// <summary>
        /// Function CrunchLine(inputline)
        /// </summary>
        public string CrunchLine(string inputline)
        {
            // Collapses every run of spaces into a single space. Each Replace pass shortens runs,
            // so the loop repeats until a pass leaves the length unchanged: "a    b" (6
            // characters) becomes "a  b" (4), then "a b" (3), and a third pass changes nothing and
            // ends the loop. An empty input returns at once, because its length already equals the
            // starting lastlength of 0. Tabs and other whitespace are left as they are.
            StringBuilder crunched = new StringBuilder(inputline);
            int currentlength;
            int lastlength = 0;
            while ((currentlength = crunched.Length) != lastlength)
            {
                lastlength = currentlength;
                crunched.Replace("  ", " ");
            }
            return crunched.ToString();
        }


        #region Local convenience properties

        /// <summary>
        /// Reached through SysCtrl, and so through Parent. It supplies the external ports test set
        /// flag that the driving-port mapping uses.
        /// </summary>
        private AC_MiddleTierPublic.ISystemConfiguration SysConfig
        {
            get
            {
                return this.SysCtrl.Configuration;
            }
        }

        /// <summary>
        /// The parent trace's system control. It also provides the IncludeOptionalHeaderForDataFile
        /// switch checked by every writer, and it is cast to SystemControl when a formatted file is
        /// loaded.
        /// </summary>
        private AC_MiddleTierPublic.ISystemControl SysCtrl
        {
            get
            {
                return Parent.SysCtrl;
            }
        }

        /// <summary>
        ///     Returns the parent's driving port, overridden when an
        ///     external ports test set is on.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.PortNumberEnum GetParentTraceDrivingPort()
        {
            // Starts from the response's driving port. With the external test set on, ports 1 and
            // 2 both map to PORTNUM_1 and every other port maps to PORTNUM_2, so PORTNUM_4 yields
            // PORTNUM_2. With the test set off, the port is returned unchanged.
            AC_MiddleTierPublic.MTEnum.PortNumberEnum result =
                               this.Parent.Response.DrivingPort;

            if (this.SysConfig.IsExternalPortsTestSetOn)
            {
                if ((result == AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORTNUM_1)
                    || (result == AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORTNUM_2))
                {
                    result = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORTNUM_1;
                }
                else
                {
                    result = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORTNUM_2;
                }
            }

            return result;
        }

        /// <summary>
        /// Power-sweep port settings chosen by the mapped driving port. The writers cast the result
        /// to PowerSweepPortPower to read EffPowerListDisplay, and that cast throws if the
        /// collection holds another implementation.
        /// </summary>
        private AC_MiddleTierPublic.IPowerSweepPortPower GetAppropriatePowerSweepPort
        {
            get
            {
                AC_MiddleTierPublic.MTEnum.PortNumberEnum portToUse =
                                    this.GetParentTraceDrivingPort();

                return this.ChannelComponents.PowerSweepPortPowerCollection[portToUse];
            }
        }

        #endregion Local convenience properties
        #region void ProcessDataFileMethod


        /// <summary>
        /// Writes the trace to fileName as text: an optional header, a #GRAPHTYPE line, a
        /// column-name line and one line per display point. txtformat picks the layout, and
        /// isMemoryTrace makes the values come from memory data instead of final data. Any
        /// exception, including a failure to create the file, is logged and swallowed, so the
        /// caller gets no sign of failure and a partly written file may remain.
        /// </summary>
        internal void ProcessDataFile(string fileName, AC_MiddleTierPublic.MTEnum.TXTformat txtformat, bool isMemoryTrace)
        {
            try
            {
                AC_MiddleTierPublic.MTEnum.ChannelEnum chan = parent.ActionClass.ChannelNumber;
                AC_MiddleTierPublic.MTEnum.ApplicationEnum appname = parent.ActionClass.AppName;


                List<int> freqind = ChannelComponents.FrequencyIndexes;
                List<double> freqlist = ChannelComponents.FrequencySweep.FreqListDisplay;

                bool calstatus = ChannelComponents.TrCalibrator.CalStatus;

                AC_MiddleTierPublic.MTEnum.CalType caltype = ChannelComponents.TrCalibrator.CalType;

                bool avgon = Averaging.AveragingIsOn;
                AC_MiddleTierPublic.MTEnum.AveragingTypeEnum avgtype = Averaging.Type;

                int avgfac = Averaging.AveragingFactor;
                int avgsweepcount = Averaging.AveragingSweepCount;
                AC_MiddleTierPublic.MTEnum.IFBWEnum IFBW = ChannelComponents.ApplicationConfiguration.IFBW;


                int numpoints = (int)ChannelComponents.ChannelData.DisplayNumPoints;

                int i = 0;

                string tempstring;
                string firststring, secondstring;
                float first, second;
                string tempname;
                string savednewline;
                // Speed of light in the medium: 299792458 divided by the square root of the
                // reference-plane dielectric, so a dielectric of 4 gives 149896229 m/s. It is
                // multiplied by a time-domain time to give the distance column.
                double LightSpeed = 299792458.0 / Math.Sqrt(ChannelComponents.ReferencePlane.DielectricVal);
                bool timedomainok = parent.TimeDomainOptionsAvailable;
                bool isPowerSweepMode = ChannelComponents.ApplicationConfiguration.IsPowerSweepMode;
                bool xmltypesave = false;
                bool tabflag = false;
                string tabchar = " ";

                // DEFAULT and any unknown value keep space separation with padding. TAB and COMMA
                // set tabflag, which turns off all padding and puts that separator between
                // columns. XML only sets xmltypesave, so this text writer then outputs just the
                // optional header and no data.
                switch(txtformat)
                {
                    case AC_MiddleTierPublic.MTEnum.TXTformat.TXT_FORMAT_DEFAULT:
                        break;

                    case AC_MiddleTierPublic.MTEnum.TXTformat.TXT_FORMAT_TAB:
                        tabflag = true;
                        tabchar = "\t";
                        break;

                    case AC_MiddleTierPublic.MTEnum.TXTformat.TXT_FORMAT_COMMA:
                        tabflag = true;
                        tabchar = ",";
                        break;

                    case AC_MiddleTierPublic.MTEnum.TXTformat.TXT_FORMAT_XML:
                        xmltypesave = true;
                        break;

                    default:
                        break;
                }  // end switch of file save

                // FileMode.Create truncates an existing file, and FileShare.None blocks other
                // handles from opening it during the write.
                System.IO.FileStream fs =
                    new System.IO.FileStream(fileName,
                        System.IO.FileMode.Create,
                        System.IO.FileAccess.Write,
                        System.IO.FileShare.None);
                // Disposing the writer at the end of the using block flushes it and closes fs as
                // well.
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(fs))
                {
                    // Use the PC based line ending instead of the UNIX based one.
                    savednewline = sw.NewLine;
                    sw.NewLine = System.Environment.NewLine;
                    
                    // The header comes first and is controlled by a system-wide switch, not by the
                    // format. i is still 0 at this point.
                    if (SysCtrl.IncludeOptionalHeaderForDataFile == true)
                    {
                        CreateOptionalHeader(fileName, i, tabflag, tabchar, sw, timedomainok); 
                    }

                    // Everything below, including the per-point loop, is skipped for the XML
                    // format.
                    if (xmltypesave == false)
                    {
                        tempstring = "#GRAPHTYPE:";
                        if (!tabflag)
                            tempstring = padright(14, tempstring);
                        graphdetails tempgraph = new graphdetails(parent.GraphType, i + 1);

                        // The graph-type name is the enum member's name, such as TS_LOG_MAG,
                        // padded to 18 characters in the space format.
                        firststring = parent.GraphType.ToString();

                        if (!tabflag)
                            firststring = padright(18, firststring);

                        tempstring = tempstring + tabchar + firststring;

                        sw.WriteLine(tempstring);

                        tempname = "";

                        // Builds the column-name line. It starts with "!PNT", then an x-axis name
                        // with the trace number i + 1 (here 1) inserted, such as "FREQ1.GHZ" or
                        // "Power1.DBM", then the value names from graphdetails.
                        tempstring = commentTag + "PNT";
                        secondstring = (i + 1).ToString();
                        if (isPowerSweepMode)
                        {
                            firststring = "Power" + secondstring + ".DBM";
                        }
                        else
                        {
                            firststring = "FREQ" + secondstring + ".GHZ";
                        }

                        // When a time-domain transform is active, the x-axis name becomes
                        // DISTANCE1.M or TIME1.SEC, matching the values the loop writes below.
                        if (timedomainok)
                        {
                            AC_MiddleTierPublic.PostProcessing.ITimeDomain td = parent.TimeDomain;
               

                            if ((td.IsApply) && (td.DomainType != AC_MiddleTierPublic.MTEnum.TDModeEnum.TDMODE_OFF))
                            {
                                if (td.DisplayUnitType == AC_MiddleTierPublic.MTEnum.TDDisplayUnitEnum.TDDISPLAYUNIT_DISTANCE)
                                {
                                    firststring = "DISTANCE" + secondstring + ".M";
                                }
                                else
                                {
                                    firststring = "TIME" + secondstring + ".SEC";
                                }
                            }

                            
                        }

                        // In the space format this gives the marker padded to 4, the x name
                        // right-aligned in 14 columns, and the value names padded to the
                        // graphdetails widths. If the graph's dither is none of FIRST, SECOND or
                        // BOTH, the empty string comes back and an empty line is written.
                        tempname = buildelementnames(tempstring, tempname, firststring,
                            parent.GraphType, i, tabflag, tabchar);
                        tempstring = "";

                        sw.WriteLine(tempname);
                       
                        // One line per display point. numpoints comes from DisplayNumPoints, so
                        // every list indexed by i must hold at least that many entries; otherwise
                        // an out-of-range exception ends the save through the catch below.
                        for (i = 0; i < numpoints; i++)
                        {
                            tempname = "";
                            //tempstring is the counter
                            tempstring = (i + 1).ToString();
                            tempstring = tempstring.Trim();

                            //insert frequency			
                            if (isPowerSweepMode)
                            {
                                // The power list is fetched again for every point through
                                // GetAppropriatePowerSweepPort. Each value is written with six
                                // decimals and no padding, so -10 becomes "-10.000000".
                                List<float> xValue = ((PowerSweepPortPower)GetAppropriatePowerSweepPort).EffPowerListDisplay;
                                firststring = string.Format("{0,0:F6}",
                                        xValue[i]);
                            }
                            else
                            {
                                // Frequencies from FreqListDisplay are indexed directly by point,
                                // whereas the XML writers go through FrequencyIndexes. They are
                                // shown in GHz with nine decimals, so 2.5e9 Hz gives
                                // "2.500000000".
                                firststring = string.Format("{0,0:F9}",
                                        freqlist[i] / 1000000000.0f);
                            }


                            // An active time-domain transform replaces the x value with scientific
                            // notation. Distance is LightSpeed times the point's time, so 1e-9 s
                            // at a dielectric of 1 gives "2.997925E-001"; otherwise the time
                            // itself is written.
                            if (timedomainok)
                            {
                                AC_MiddleTierPublic.PostProcessing.ITimeDomain td = parent.TimeDomain;

                                if ((td.IsApply) && (td.DomainType != AC_MiddleTierPublic.MTEnum.TDModeEnum.TDMODE_OFF))
                                {
                                    if (td.DisplayUnitType == AC_MiddleTierPublic.MTEnum.TDDisplayUnitEnum.TDDISPLAYUNIT_DISTANCE)
                                    {
                                        firststring = string.Format("{0,0:E6}",
                                         LightSpeed * td.RangeSetup.TimeList[i]);
                                    }
                                    else
                                    {
                                        firststring = string.Format("{0,0:E6}",
                                        td.RangeSetup.TimeList[i]);
                                    }
                                }
                                
                            }

                            // Values come from the final, displayed data unless a memory trace is
                            // being saved. Both channels are passed on, and buildtracedata keeps
                            // one or both according to the graph's dither.
                            if (!isMemoryTrace)
                            {
                                first = parent.FinalData
                                        [AC_MiddleTierPublic.MTEnum.FinalDataEnum.FINALDATA_FIRST][i];
                                second = parent.FinalData
                                        [AC_MiddleTierPublic.MTEnum.FinalDataEnum.FINALDATA_SECOND][i];

                            }
                            else
                            {
                                first = parent.MemoryData[AC_MiddleTierPublic.MTEnum.FinalDataEnum.FINALDATA_FIRST][i];
                                second = parent.MemoryData[AC_MiddleTierPublic.MTEnum.FinalDataEnum.FINALDATA_SECOND][i];
                            }

                            // Each data line holds the counter padded to 6, the x value
                            // right-aligned in 14, and the values padded to the graphdetails
                            // widths in the space format. With tab or comma, only the separator
                            // joins the parts.
                            tempname = buildtracedata(tempstring, tempname, firststring,
                                parent.GraphType,
                                first,
                                second,
                                tabflag, tabchar);
                            tempstring = "";
                            sw.WriteLine(tempname);
                        } // end for 0

                    }  //end  if (xmltypesave == false)

                    // Restores the writer's original line ending before disposal; all content has
                    // already been written with the platform line ending set above.
                    sw.NewLine = savednewline;

                }  //end using sw 
                fs.Close();

            }
            catch (Exception inner_exception)
            {
                    // Errors are only written to the event log, and the method then returns
                    // normally.
                    MtELWrapper.WriteErrorToEventLog(
                    "Exception caught in trying to save txt file.",
                    inner_exception);
            }
}  // end processdatafile

        /*---------------------------------------------------------------------*/
        /// <summary>
        /// Function buildparameter(irp)
        /// </summary>
        public string buildparameter(AC_MiddleTierPublic.IResponse irp)
        {
            // Returns S11, S12, S21 or S22 for the standard parameters. A user parameter is
            // spelled as numerator/denominator plus the driving port: numerator B2, denominator A1
            // and port 1 give "B2/A1 PORT1", and RECEIVER_NONE prints as "1". Any other ParamName
            // yields the empty string, and an unmatched receiver or port adds nothing at its
            // position.
            string parameternamestring = "";
            switch (irp.ParamName)
            {
                case AC_MiddleTierPublic.MTEnum.ResponseEnum.PARAM_S11:
                    parameternamestring = "S11";
                    break;

                case AC_MiddleTierPublic.MTEnum.ResponseEnum.PARAM_S12:
                    parameternamestring = "S12";
                    break;

                case AC_MiddleTierPublic.MTEnum.ResponseEnum.PARAM_S21:
                    parameternamestring = "S21";
                    break;

                case AC_MiddleTierPublic.MTEnum.ResponseEnum.PARAM_S22:
                    parameternamestring = "S22";
                    break;

                case AC_MiddleTierPublic.MTEnum.ResponseEnum.PARAM_USER:

                    switch (irp.Numerator)
                    {

                        case AC_MiddleTierPublic.MTEnum.ParamDefEnum.RECEIVER_A1:
                            parameternamestring = "A1";
                            break;
                        case AC_MiddleTierPublic.MTEnum.ParamDefEnum.RECEIVER_A2:
                            parameternamestring = "A2";
                            break;
                        case AC_MiddleTierPublic.MTEnum.ParamDefEnum.RECEIVER_A3:
                            parameternamestring = "A3";
                            break;
                        case AC_MiddleTierPublic.MTEnum.ParamDefEnum.RECEIVER_A4:
                            parameternamestring = "A4";
                            break;
                        case AC_MiddleTierPublic.MTEnum.ParamDefEnum.RECEIVER_B1:
                            parameternamestring = "B1";
                            break;
                        case AC_MiddleTierPublic.MTEnum.ParamDefEnum.RECEIVER_B2:
                            parameternamestring = "B2";
                            break;
                        case AC_MiddleTierPublic.MTEnum.ParamDefEnum.RECEIVER_B3:
                            parameternamestring = "B3";
                            break;
                        case AC_MiddleTierPublic.MTEnum.ParamDefEnum.RECEIVER_B4:
                            parameternamestring = "B4";
                            break;
                        case AC_MiddleTierPublic.MTEnum.ParamDefEnum.RECEIVER_NONE:
                            parameternamestring = "1";
                            break;
                    }
                    parameternamestring = parameternamestring + "/";

                    switch (irp.Denominator)
                    {

                        case AC_MiddleTierPublic.MTEnum.ParamDefEnum.RECEIVER_A1:
                            parameternamestring = parameternamestring + "A1";
                            break;
                        case AC_MiddleTierPublic.MTEnum.ParamDefEnum.RECEIVER_A2:
                            parameternamestring = parameternamestring +"A2";
                            break;
                        case AC_MiddleTierPublic.MTEnum.ParamDefEnum.RECEIVER_A3:
                            parameternamestring = parameternamestring + "A3";
                            break;
                        case AC_MiddleTierPublic.MTEnum.ParamDefEnum.RECEIVER_A4:
                            parameternamestring = parameternamestring + "A4";
                            break;
                        case AC_MiddleTierPublic.MTEnum.ParamDefEnum.RECEIVER_B1:
                            parameternamestring = parameternamestring + "B1";
                            break;
                        case AC_MiddleTierPublic.MTEnum.ParamDefEnum.RECEIVER_B2:
                            parameternamestring = parameternamestring + "B2";
                            break;
                        case AC_MiddleTierPublic.MTEnum.ParamDefEnum.RECEIVER_B3:
                            parameternamestring = parameternamestring + "B3";
                            break;
                        case AC_MiddleTierPublic.MTEnum.ParamDefEnum.RECEIVER_B4:
                            parameternamestring = parameternamestring + "B4";
                            break;
                        case AC_MiddleTierPublic.MTEnum.ParamDefEnum.RECEIVER_NONE:
                            parameternamestring = parameternamestring + "1";
                            break;
                    }
                    parameternamestring = parameternamestring + " PORT";

                    switch (irp.DrivingPort)
                    {
                        case AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORTNUM_1:
                            parameternamestring = parameternamestring + "1";
                            break;
                        case AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORTNUM_2:
                            parameternamestring = parameternamestring + "2";
                            break;
                        case AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORTNUM_3:
                            parameternamestring = parameternamestring + "3";
                            break; 
                        case AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORTNUM_4:
                            parameternamestring = parameternamestring + "4";
                            break;
                    }
                    break;
            }  // end switch
            return parameternamestring;
        } //end buildparameter

        /*===============================================================*/
        //changed this function the pad to be used if unpad.length =pad then its fine, else pad it, this should solve it
        public string padsize(int pad, string unpad)
        {
            // Left-pads with spaces up to pad characters, which right-aligns numbers in columns:
            // padsize(14, "2.500000000") prepends 3 spaces. A string that is already pad long or
            // longer comes back unchanged, never cut. The post-increment compares the old length,
            // so exactly pad minus Length spaces are added.
            string toreturn = unpad;
            int templen = toreturn.Length;
            while (templen++ < pad)

                toreturn = ' ' + toreturn;
            return toreturn;
        }

        /*===============================================================*/
        /// <summary>
        /// Function buildelementnames(countstring, current, fstring, gtype, trace#)
        /// </summary>
        public string buildelementnames(string countstring, string current,
                string fstring, AC_MiddleTierPublic.MTEnum.GraphTypeEnum gtype,
            int tracenum, bool tabflag, string tabchar)
        {

            // Builds the column-name line from graphdetails for the graph type with trace number
            // tracenum + 1. firstname and secondname are the value names, and firstpad and
            // secondpad are their widths. The result appends the counter, the x-axis name and the
            // value names to current, separated by tabchar.
            graphdetails tempoffset = new graphdetails(gtype, tracenum + 1);

            string firststring = tempoffset.firstname;
            string secondstring = tempoffset.secondname;
            int firstpad = tempoffset.firstpad;
            int secondpad = tempoffset.secondpad;
            //data file, every space matters.

            string tempcounter = countstring;
            //if not file save, put in correct amount of space.
            if (!tabflag)
            {
                // In the space format each name gets three leading spaces and is then right-padded
                // to its width. The marker goes to width 4 ("!PNT" already fills it) or becomes
                // two spaces when empty, and the x name is right-aligned in 14 columns.
                firststring = padright(firstpad, "   " + firststring);
                secondstring = padright(secondpad, "   " + secondstring);
                if (countstring != "")
                    tempcounter = padright(4, countstring);
                else
                    tempcounter = "  ";

                fstring = padsize(14, fstring);
            }

            // goto case lets SECOND and BOTH reuse the FIRST return. SECOND swaps in the second
            // name, BOTH joins the two names with tabchar, and any other dither returns current
            // untouched, dropping both the counter and the x name.
            switch (tempoffset.dither)
            {
                case AC_MiddleTierPublic.MTEnum.GraphDither.TRACEDATA_SECOND:
                    firststring = secondstring;
                    goto case  AC_MiddleTierPublic.MTEnum.GraphDither.TRACEDATA_FIRST;
                case AC_MiddleTierPublic.MTEnum.GraphDither.TRACEDATA_BOTH:
                       firststring = firststring + tabchar + secondstring;
                    goto case AC_MiddleTierPublic.MTEnum.GraphDither.TRACEDATA_FIRST;
                case AC_MiddleTierPublic.MTEnum.GraphDither.TRACEDATA_FIRST:
                    return current + tempcounter + tabchar + fstring + tabchar + firststring;
                default:
                    return current;
            }
        }
        /*===============================================================*/
        /// <summary>
        /// Function builddata(countstring, current, fstring, gtype, /*tracenum,*/ first, second )
        /// </summary>
        public string buildtracedata(string countstring, string current,
                string fstring, AC_MiddleTierPublic.MTEnum.GraphTypeEnum gt,
            float real, float imag, bool tabflag, string tabchar)
        {

            // graphdetails is built with trace number 0 because only its formats, pads and dither
            // are read here. real feeds the first value column and imag the second.
            graphdetails tempoffset = new graphdetails(gt, 0);

            string firstformat = tempoffset.firstformat;
            string secondformat = tempoffset.secondformat;
            int firstpad = tempoffset.firstpad;
            int secondpad = tempoffset.secondpad;


            string firstdata = "";
            string secondata = "";

            string tempcounter = countstring;

            // Data counters are padded to 6 characters, wider than the 4 used for the marker in
            // the column-name line. The x value is right-aligned in 14.
            if (!tabflag)
            {
                if (countstring != "")
                    tempcounter = padright(6, countstring);
                else
                    tempcounter = "  ";
                fstring = padsize(14, fstring);

            }


            // FIRST formats real with firstformat and SECOND formats imag with secondformat. BOTH
            // formats both values and joins them with tabchar. In the space format each value is
            // right-aligned to its pad, and any other dither returns current without the counter
            // or x value.
            switch (tempoffset.dither)
            {
                case AC_MiddleTierPublic.MTEnum.GraphDither.TRACEDATA_FIRST:
                    firstdata = string.Format(firstformat, real);
                    if (!tabflag)
                        firstdata = padsize(firstpad, firstdata);
                    break;

                case AC_MiddleTierPublic.MTEnum.GraphDither.TRACEDATA_SECOND:
                    firstdata = string.Format(secondformat, imag);
                    if (!tabflag)
                        firstdata = padsize(secondpad, firstdata);
                    break;

                case AC_MiddleTierPublic.MTEnum.GraphDither.TRACEDATA_BOTH:
                    firstdata = string.Format(firstformat, real);
                    secondata = string.Format(secondformat, imag);

                    if (!tabflag)
                    {
                        firstdata = padsize(firstpad, firstdata);
                        secondata = padsize(secondpad, secondata);
                    }
                    firstdata += tabchar + secondata;
                    break;
                default:
                    return current;

            }

            return current + tempcounter + tabchar + fstring + tabchar + firstdata;

        }
        /*===============================================================*/
        /// <summary>
        /// Function buildchannel(channel enum)
        /// </summary>
        public string buildchannel(AC_MiddleTierPublic.MTEnum.ChannelEnum channel)
        {
            // Maps CHANNEL_1 through CHANNEL_16 to "CHANNEL.1" through "CHANNEL.16". Any other
            // value, including an out-of-range cast, gives "NO.CHANNEL".
            string channelstring;
            switch (channel)
            {
                case AC_MiddleTierPublic.MTEnum.ChannelEnum.CHANNEL_1:
                    channelstring = "CHANNEL.1";
                    break;
                case AC_MiddleTierPublic.MTEnum.ChannelEnum.CHANNEL_2:
                    channelstring = "CHANNEL.2";
                    break;
                case AC_MiddleTierPublic.MTEnum.ChannelEnum.CHANNEL_3:
                    channelstring = "CHANNEL.3";
                    break;
                case AC_MiddleTierPublic.MTEnum.ChannelEnum.CHANNEL_4:
                    channelstring = "CHANNEL.4";
                    break;
                case AC_MiddleTierPublic.MTEnum.ChannelEnum.CHANNEL_5:
                    channelstring = "CHANNEL.5";
                    break;
                case AC_MiddleTierPublic.MTEnum.ChannelEnum.CHANNEL_6:
                    channelstring = "CHANNEL.6";
                    break;
                case AC_MiddleTierPublic.MTEnum.ChannelEnum.CHANNEL_7:
                    channelstring = "CHANNEL.7";
                    break;
                case AC_MiddleTierPublic.MTEnum.ChannelEnum.CHANNEL_8:
                    channelstring = "CHANNEL.8";
                    break;
                case AC_MiddleTierPublic.MTEnum.ChannelEnum.CHANNEL_9:
                    channelstring = "CHANNEL.9";
                    break;
                case AC_MiddleTierPublic.MTEnum.ChannelEnum.CHANNEL_10:
                    channelstring = "CHANNEL.10";
                    break;
                case AC_MiddleTierPublic.MTEnum.ChannelEnum.CHANNEL_11:
                    channelstring = "CHANNEL.11";
                    break;
                case AC_MiddleTierPublic.MTEnum.ChannelEnum.CHANNEL_12:
                    channelstring = "CHANNEL.12";
                    break;
                case AC_MiddleTierPublic.MTEnum.ChannelEnum.CHANNEL_13:
                    channelstring = "CHANNEL.13";
                    break;
                case AC_MiddleTierPublic.MTEnum.ChannelEnum.CHANNEL_14:
                    channelstring = "CHANNEL.14";
                    break;
                case AC_MiddleTierPublic.MTEnum.ChannelEnum.CHANNEL_15:
                    channelstring = "CHANNEL.15";
                    break;
                case AC_MiddleTierPublic.MTEnum.ChannelEnum.CHANNEL_16:
                    channelstring = "CHANNEL.16";
                    break;
                default:
                    channelstring = "NO.CHANNEL";
                    break;


            }  // end switch
            return (channelstring);
        }
        /*-----------------------------------------------------------------------*/
        /// <summary>
        /// Function buildapp(appname enum)
        /// </summary>
        public string buildapp(AC_MiddleTierPublic.MTEnum.ApplicationEnum appl)
        {
            // Maps the four measurement applications to their header words; any other value gives
            // "NO.APPLICATION". Both the text and the XML headers use it.
            string returnstring;
            switch (appl)
            {
                case AC_MiddleTierPublic.MTEnum.ApplicationEnum.APP_S_PARAMETER:
                    returnstring = "TR.MEASUREMENT";
                    break;
                case AC_MiddleTierPublic.MTEnum.ApplicationEnum.APP_HARMONIC:
                    returnstring = "HARMONIC.MEASUREMENT";           
                    break;
                case AC_MiddleTierPublic.MTEnum.ApplicationEnum.APP_IMD:
                    returnstring = "IMD.MEASUREMENT ";            
                    break;
                case AC_MiddleTierPublic.MTEnum.ApplicationEnum.APP_GROUPDELAY:
                    returnstring = "GROUP.DELAY.MEASUREMENT";
                    break;
                default:
                    returnstring = "NO.APPLICATION";
                    break;

            }  // end switch

            return returnstring;
        } // end function build app
        /*-----------------------------------------------------------------------*/
        /// <summary>
        /// function buildAveragingType(averaging type enum)
        /// </summary>
        public string buildaveragingtype(AC_MiddleTierPublic.MTEnum.AveragingTypeEnum iavtype)
        {
            // Point and sweep averaging map to their header words; any other value gives
            // "NO.AVERAGING.TYPE".
            string returnstring;
            switch (iavtype)
            {
                case AC_MiddleTierPublic.MTEnum.AveragingTypeEnum.AVERAGING_POINT:
                    returnstring = "AVERAGING.TYPE.POINT-BY-POINT";
                    break;
                case AC_MiddleTierPublic.MTEnum.AveragingTypeEnum.AVERAGING_SWEEP:
                    returnstring = "AVERAGING.TYPE.SWEEP-BY-SWEEP";
                    break;
                default:
                    returnstring = "NO.AVERAGING.TYPE";
                    break;
            }  // end switch

            return returnstring;

        }  // end function buildaveragingtype

        /// <summary>
        /// buildcaltype function
        /// </summary>
        public string buildcaltype(AC_MiddleTierPublic.MTEnum.CalType ct)
        {
            // Maps the calibration type to its header word. SHORT_OPEN_THRU and SHORT_OPEN share
            // "REFLECTION.ONLY", so the header does not tell them apart, and every unlisted type
            // gives "NO.CAL". Both headers call it only when correction is on.
            string returnstring;
            switch (ct)
            {

                case AC_MiddleTierPublic.MTEnum.CalType.CAL_TYPE_SHORT_OPEN_THRU:
                case AC_MiddleTierPublic.MTEnum.CalType.CAL_TYPE_SHORT_OPEN:
                    returnstring = "REFLECTION.ONLY";
                    break;
                case AC_MiddleTierPublic.MTEnum.CalType.CAL_TYPE_RESPONSE_ONE:
                    returnstring = "RESPONSE ONE PORT";
                    break;
                case AC_MiddleTierPublic.MTEnum.CalType.CAL_TYPE_RESPONSE_TWO:
                    returnstring = "RESPONSE TWO PORT";
                    break;
                case AC_MiddleTierPublic.MTEnum.CalType.CAL_TYPE_OPEN_SHORT:
                    returnstring = "REFLECTION.BOTH.PORTS";
                    break;
                case AC_MiddleTierPublic.MTEnum.CalType.CAL_TYPE_THRU:
                    returnstring = "ONE.PATH.TWO.PORT.FORWARD";
                    break;
                case AC_MiddleTierPublic.MTEnum.CalType.CAL_TYPE_THRU_REVERSE:
                    returnstring = "ONE.PATH.TWO.PORT.REVERSE";
                    break;
                case AC_MiddleTierPublic.MTEnum.CalType.CAL_TYPE_SHORT_OPEN_POWER_THRU:
                    returnstring = "TRANSMISSION.FREQUENCY.RESPONSE.FORWARD";
                    break;
                case AC_MiddleTierPublic.MTEnum.CalType.CAL_TYPE_SHORT_OPEN_POWER_THRU_REV:
                    returnstring = "TRANSMISSION.FREQUENCY.RESPONSE.REVERSE";
                    break;
                case AC_MiddleTierPublic.MTEnum.CalType.CAL_TYPE_SHORT_OPEN_POWER_THRU_BOTH:
                    returnstring = "TRANSMISSION.FREQUENCY.RESPONSE.BOTH.PATHS";
                    break;
                case AC_MiddleTierPublic.MTEnum.CalType.CAL_TYPE_FULL_2_PORT:
                    returnstring = "12.TERM.CAL";
                    break;
                case AC_MiddleTierPublic.MTEnum.CalType.CAL_TYPE_FULL_2_PORT_OSLT:
                    returnstring = "24.TERM.CAL";
                    break;
                case AC_MiddleTierPublic.MTEnum.CalType.CAL_TYPE_THREE_PORT_OSLT:
                    returnstring = "TWO.PATH.THREE.PORT";
                    break;
                case AC_MiddleTierPublic.MTEnum.CalType.CAL_TYPE_FULL_2_PORT_TRI_SAMPLER:
                    returnstring = "40.TERM.CAL";
                    break;
                default:
                    returnstring = "NO.CAL";
                    break;

            }

            return returnstring;
        }

        /// <summary>
        /// function buildifbw(IFBW)
        /// </summary>
        public string buildifbw(AC_MiddleTierPublic.MTEnum.IFBWEnum IFBW)
        {
            // Maps the IF bandwidth setting to its text, so IFBW_10KHZ becomes "10KHZ". The three
            // 3 Hz variants, including the OCXO ones, all print as "3HZ", and anything unlisted
            // gives "NO.IFBW".
            string returnstring;

            switch (IFBW)
            {
                case AC_MiddleTierPublic.MTEnum.IFBWEnum.IFBW_1HZ:
                    returnstring = "1HZ";  
                    break;
                case AC_MiddleTierPublic.MTEnum.IFBWEnum.IFBW_2HZ:
                    returnstring = "2HZ";  
                    break;
                case AC_MiddleTierPublic.MTEnum.IFBWEnum.IFBW_3HZ_OCXO:
                case AC_MiddleTierPublic.MTEnum.IFBWEnum.IFBW_3HZ_OCXO_OPTION:
                case AC_MiddleTierPublic.MTEnum.IFBWEnum.IFBW_3HZ:
                    returnstring = "3HZ";
                    break;
                case AC_MiddleTierPublic.MTEnum.IFBWEnum.IFBW_10HZ:
                    returnstring = "10HZ";
                    break;
                case AC_MiddleTierPublic.MTEnum.IFBWEnum.IFBW_20HZ:
                    returnstring = "20HZ";
                    break;
                case AC_MiddleTierPublic.MTEnum.IFBWEnum.IFBW_30HZ:
                    returnstring = "30HZ";
                    break;
                case AC_MiddleTierPublic.MTEnum.IFBWEnum.IFBW_50HZ:
                    returnstring = "50HZ";
                    break;
                case AC_MiddleTierPublic.MTEnum.IFBWEnum.IFBW_70HZ:
                    returnstring = "70HZ";
                    break;
                case AC_MiddleTierPublic.MTEnum.IFBWEnum.IFBW_100HZ:
                    returnstring = "100HZ";
                    break;
                case AC_MiddleTierPublic.MTEnum.IFBWEnum.IFBW_200HZ:
                    returnstring = "200HZ";
                    break;
                case AC_MiddleTierPublic.MTEnum.IFBWEnum.IFBW_300HZ:
                    returnstring = "300HZ";
                    break;
                case AC_MiddleTierPublic.MTEnum.IFBWEnum.IFBW_500HZ:
                    returnstring = "500HZ";
                    break;
                case AC_MiddleTierPublic.MTEnum.IFBWEnum.IFBW_700HZ:
                    returnstring = "700HZ";
                    break;
                case AC_MiddleTierPublic.MTEnum.IFBWEnum.IFBW_1KHZ:
                    returnstring = "1KHZ";
                    break;
                case AC_MiddleTierPublic.MTEnum.IFBWEnum.IFBW_2KHZ:
                    returnstring = "2KHZ";
                    break;
                case AC_MiddleTierPublic.MTEnum.IFBWEnum.IFBW_3KHZ:
                    returnstring = "3KHZ";
                    break;
                case AC_MiddleTierPublic.MTEnum.IFBWEnum.IFBW_5KHZ:
                    returnstring = "5KHZ";
                    break;
                case AC_MiddleTierPublic.MTEnum.IFBWEnum.IFBW_7KHZ:
                    returnstring = "7KHZ";
                    break;
                case AC_MiddleTierPublic.MTEnum.IFBWEnum.IFBW_10KHZ:
                    returnstring = "10KHZ";
                    break;
                case AC_MiddleTierPublic.MTEnum.IFBWEnum.IFBW_20KHZ:
                    returnstring = "20KHZ";
                    break;
                case AC_MiddleTierPublic.MTEnum.IFBWEnum.IFBW_30KHZ:
                    returnstring = "30KHZ";
                    break;
                case AC_MiddleTierPublic.MTEnum.IFBWEnum.IFBW_50KHZ:
                    returnstring = "50KHZ";
                    break;
                case AC_MiddleTierPublic.MTEnum.IFBWEnum.IFBW_70KHZ:
                    returnstring = "70KHZ";
                    break;
                case AC_MiddleTierPublic.MTEnum.IFBWEnum.IFBW_100KHZ:
                    returnstring = "100KHZ";
                    break;
                case AC_MiddleTierPublic.MTEnum.IFBWEnum.IFBW_200KHZ:
                    returnstring = "200KHZ";
                    break;
                case AC_MiddleTierPublic.MTEnum.IFBWEnum.IFBW_300KHZ:
                    returnstring = "300KHZ";
                    break;
                case AC_MiddleTierPublic.MTEnum.IFBWEnum.IFBW_500KHZ:
                    returnstring = "500KHZ";
                    break;
                case AC_MiddleTierPublic.MTEnum.IFBWEnum.IFBW_700KHZ:
                    returnstring = "700KHZ";
                    break;
                case AC_MiddleTierPublic.MTEnum.IFBWEnum.IFBW_1MHZ:
                    returnstring = "1MHZ";
                    break;
                default:
                    returnstring = "NO.IFBW";
                    break;
             } // end switch

            return returnstring;

        }  // end function buildifbw
        /*-----------------------------------------------------------------------*/
        public string padright(int pad, string unpad)
        {
            // Right-pads with spaces to pad characters, for labels and names in the space format:
            // padright(14, "!SMOOTHING:") adds 3 spaces. Longer strings come back unchanged, so a
            // long value pushes the later columns to the right rather than being cut.
            string toreturn = unpad;
            int templen = toreturn.Length;
            while (templen++ < pad)
                toreturn += ' ';
            return toreturn;

        }

        /*=================================================*/
        private void CreateOptionalHeader(XmlTextWriter w,
                                      int index,
                                      bool timedomainok,
                                      bool isFormatted)
        {
            // XML version of the text header. Each item is an XML comment without the "!" prefix,
            // and PARAMETER is joined with no separator, giving for example "PARAMETER:S21".
            // SMOOTHING and TIMEDOMAIN are written only when isFormatted is true. The parse
            // methods move past these comments with ReadToFollowing, so the header has no effect
            // on loading.
            AC_MiddleTierPublic.MTEnum.ChannelEnum chan = parent.ActionClass.ChannelNumber;
            AC_MiddleTierPublic.MTEnum.ApplicationEnum appname = parent.ActionClass.AppName;

            bool calstatus = ChannelComponents.TrCalibrator.CalStatus;
            AC_MiddleTierPublic.MTEnum.CalType caltype = ChannelComponents.TrCalibrator.CalType;

            bool avgon = Averaging.AveragingIsOn;
            AC_MiddleTierPublic.MTEnum.AveragingTypeEnum avgtype = Averaging.Type;

            int avgfac = Averaging.AveragingFactor;
            int avgsweepcount = Averaging.AveragingSweepCount;
            AC_MiddleTierPublic.MTEnum.IFBWEnum IFBW = ChannelComponents.ApplicationConfiguration.IFBW;

            // Unlike the text header, the spaces in the time are kept here.
            w.WriteComment("File saved on: " + System.DateTime.Now.ToString());
            w.WriteComment(buildchannel(chan));
            w.WriteComment(buildapp(appname));

            if (!calstatus)
                w.WriteComment("RF.CORRECTION.OFF");
            else
            {
                w.WriteComment("RF.CORRECTION.ON");
                w.WriteComment(buildcaltype(caltype));
            }

            if (avgon)
            {
                w.WriteComment("AVERAGING: " + avgfac.ToString());
            }
            else
                w.WriteComment("AVERAGING.OFF");

            w.WriteComment("IF.BANDWIDTH: " + buildifbw(IFBW));
            string tempstring = "TRACE Num:" + parent.TraceNum;
            w.WriteComment(tempstring);

            tempstring = "PARAMETER:";
            string timestring = buildparameter(parent.Response);
            tempstring += timestring;
            w.WriteComment(tempstring);

            if (isFormatted)
            {
                tempstring = "SMOOTHING:";
                if (parent.Smoothing.IsOn)
                {
                    timestring = parent.Smoothing.Percentage + " %";
                }
                else
                {
                    timestring = "OFF";
                }
                tempstring += timestring;
                w.WriteComment(tempstring);

                if (timedomainok)
                {
                    tempstring = "TIMEDOMAIN:";
                    AC_MiddleTierPublic.PostProcessing.ITimeDomain td = parent.TimeDomain;

                    if ((td.IsApply) && (td.DomainType != AC_MiddleTierPublic.MTEnum.TDModeEnum.TDMODE_OFF))
                    {
                        if (td.DomainType == AC_MiddleTierPublic.MTEnum.TDModeEnum.TDMODE_BANDPASS)
                            timestring = "BANDPASS";
                        else timestring = "LOWPASS";
                    }
                    else
                    {
                        timestring = "OFF";
                    }
                    tempstring += timestring;
                    w.WriteComment(tempstring);
                }
            }
        }  // end createoptionalheader(int, bool)

        /*---------------------------------------------------------------------------*/
        /// <summary>
        /// Function buildtracedata(gtype, first, second)
        /// </summary>
        public string buildtracedata(AC_MiddleTierPublic.MTEnum.GraphTypeEnum gt,
                                     float real, float imag)
        {
            // Builds the values for one XML point, using the same dither and number formats as the
            // text form but no padding, with ";" joining the two values for BOTH. An unlisted
            // dither returns the empty string, so the point holds only its x value and a trailing
            // ";". The XML writers put the x value and ";" in front, so a BOTH point reads
            // "x;first;second", the layout that ReadValuesBoth splits.
            graphdetails tempoffset = new graphdetails(gt, 0);
            string firstformat = tempoffset.firstformat;
            string secondformat = tempoffset.secondformat;

            string firstdata = "";
            string seconddata = "";

            switch (tempoffset.dither)
            {
                case AC_MiddleTierPublic.MTEnum.GraphDither.TRACEDATA_FIRST:
                    firstdata = string.Format(firstformat, real);
                    break;

                case AC_MiddleTierPublic.MTEnum.GraphDither.TRACEDATA_SECOND:
                    firstdata = string.Format(secondformat, imag);
                    break;

                case AC_MiddleTierPublic.MTEnum.GraphDither.TRACEDATA_BOTH:
                    firstdata = string.Format(firstformat, real);
                    seconddata = string.Format(secondformat, imag);
                    firstdata = firstdata + ";" + seconddata;
                    break;
            }

            return firstdata;
        }

        string GetFormatData(AC_MiddleTierPublic.MTEnum.GraphTypeEnum type,
            bool isPowerSweep)
        {
            // Builds the column description written as a comment at the start of Values;
            // TS_LOG_MAG in a frequency sweep gives "Freq(GHz);Log Mag". Unlisted graph types add
            // nothing after the x label. The readers in this class do not check this comment.
            string formatData = "Freq(GHz);";
            if (isPowerSweep)
            {
                formatData = "Power(DBm)" ;
            }

            switch (type)
            {
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.TS_AMAM:
                    formatData += "Am Am";
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.TS_AMPM:
                    formatData += "Am Pm";
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.TS_GD:
                    formatData += "Group Delay";
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.TS_GREG:
                    formatData += "Imaginary";
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.TS_ZIMG:
                    formatData += "Imaginary";
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.TS_LPOW0:
                    formatData += "Magnitude";
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.TS_GRLG:
                    formatData += "Real";
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.TS_ZREZ:
                    formatData += "Real;Imag";
                    break;

                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.TS_L:
                    formatData += "Inductance";
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.TS_C:
                    formatData += "Capacitance";
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.TS_ZLIN_YLIN:
                    formatData += "Real;Imag";
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.TS_ZMAG_YMAG:
                    formatData += "Real; Imag";
                    break;

                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.TS_LIN_MAG:
                    formatData += "Linear Mag";
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.TS_POL:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.TS_Y_POL:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.TS_EXP:
                    formatData += "Linear Mag; Phase(Deg)";
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.TS_LOG_MAG:
                    formatData += "Log Mag";
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.TS_Z_LOG_POL:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.TS_Y_LOG_POL:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.TS_LOG_EXP:
                    formatData += "Log Mag; Phase(Deg)";
                    break;

                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.TS_ZEXP:
                    formatData += "Real; Imag";
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.TS_ZREX:
                    formatData += "Real; Imag";
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.TS_PHASE:
                    formatData += "Phase (Deg)";
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.TS_POW0:
                    formatData+= "Power-In";
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.TS_POW1:
                    formatData += "Power-Out";
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.TS_REAL:
                    formatData += "Real";
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.TS_COMPLEX:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.TS_Z_SMITH:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.TS_Y_SMITH:
                    formatData += "Real; Imag";
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.TS_ADMITTANCE:
                    formatData += "Conductance; Susceptance";
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.TS_IMPEDANCE:
                    formatData += "Resistance; Reactance";
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.TS_RXEX:
                    formatData += "Real; Imag";
                    break;
                default:
                    break;
            }

            return formatData;
        }

        private bool WriteUnFormattedDataContentToFile(XmlTextWriter w,
                                               AC_MiddleTierPublic.MTEnum.TXTformat txtformat,
                                               bool isMemory)
        {
            // Writes the raw complex data as a DataFile element with TypeSaved and NumPoints
            // attributes, holding an optional comment header and a Values element with one Point_n
            // per point. success is never set to false, so the method returns true whenever it
            // returns; exceptions pass up to GenerateUnFormattedDataToSave.
            bool success = true;
            AC_MiddleTierPublic.MTEnum.ChannelEnum chan = parent.ActionClass.ChannelNumber;
            AC_MiddleTierPublic.MTEnum.ApplicationEnum appname = parent.ActionClass.AppName;
   
            List<int> freqind = ChannelComponents.FrequencyIndexes;
            // Uses the full FreqList, indexed through FrequencyIndexes in the loop, unlike the
            // text writer's FreqListDisplay.
            List<double> freqlist = ChannelComponents.FrequencySweep.FreqList;

            bool calstatus = ChannelComponents.TrCalibrator.CalStatus;

            AC_MiddleTierPublic.MTEnum.CalType caltype = ChannelComponents.TrCalibrator.CalType;

            bool avgon = Averaging.AveragingIsOn;
            AC_MiddleTierPublic.MTEnum.AveragingTypeEnum avgtype = Averaging.Type;

            int avgfac = Averaging.AveragingFactor;
            int avgsweepcount = Averaging.AveragingSweepCount;
            AC_MiddleTierPublic.MTEnum.IFBWEnum IFBW = ChannelComponents.ApplicationConfiguration.IFBW;

            int numpoints = (int)ChannelComponents.ChannelData.DisplayNumPoints;
            if (isMemory)
            {
                // If memory is not empty as count does not match then future memory usage may crash.
                numpoints = this.Parent.MemoryTraceNumPoint;
            }

            int i = 0;

            string tempstring;
            bool isPowerSweepMode = ChannelComponents.ApplicationConfiguration.IsPowerSweepMode;

            float real, imag;
            bool timedomainok = parent.TimeDomainOptionsAvailable;
            double LightSpeed = 299792458.0 / Math.Sqrt(
            ChannelComponents.ReferencePlane.DielectricVal
            );
            
            //Write Data
            w.WriteStartElement("DataFile");
            // An XmlWriter needs attributes right after WriteStartElement, before any comment or
            // child. That is why both attributes come before the optional header. TypeSaved tells
            // unformatted memory apart from unformatted data.
            w.WriteStartAttribute("TypeSaved");
            if (isMemory)
            {
                w.WriteValue("UnFormattedMemory");
            }
            else
            {
                w.WriteValue("UnFormattedData");
            }
            w.WriteEndAttribute();

            //  Some data may be missing if the memory has not been setup correctly.  Hence, use numpoint instead of the general attribute.
            w.WriteStartAttribute("NumPoints");
            w.WriteValue(numpoints);
            w.WriteEndAttribute();

            // The header comments go inside DataFile after both attributes. Writing them earlier
            // would make the following attribute calls fail.
            if (SysCtrl.IncludeOptionalHeaderForDataFile == true)
            {
                CreateOptionalHeader(w, i, timedomainok, false);
            }
            w.WriteStartElement("Values");
            // The column comment always describes TS_COMPLEX, matching the "x;real;imag" points
            // written below whatever the trace's graph type is.
            w.WriteComment(GetFormatData(AC_MiddleTierPublic.MTEnum.GraphTypeEnum.TS_COMPLEX, isPowerSweepMode));

            List<float> xValuePower = null;
            // The power list is fetched once before the loop and must hold at least numpoints
            // entries.
            if (isPowerSweepMode)
            {
                xValuePower = ((PowerSweepPortPower)GetAppropriatePowerSweepPort).EffPowerListDisplay;
            }
            for (i = 0; i < numpoints; i++)
            {

                
                if (isPowerSweepMode)
                {
                    tempstring = string.Format(
                            "{0,0:F6}",
                            xValuePower[i]);
                }
                else
                {
                    // freqind maps display point i to its index in FreqList. The value is in GHz
                    // with nine decimals.
                    tempstring = string.Format(
                            "{0,0:F9}",
                            freqlist[freqind[i]] / 1000000000.0f);
                }

                if (!isMemory)
                {
                    // Live data comes from the MFGC output when that processing exists and is on,
                    // and from the input trace buffer otherwise; memory saves read MemoryRawBuf.
                    // Time-domain settings never change the x column here, unlike in the formatted
                    // writer.
                    if (this.parent.MFGC != null && this.parent.MFGC.IsOn)
                    {
                        real = parent.InOutDataAfterMFGC[i].Real;
                        imag = parent.InOutDataAfterMFGC[i].Imag;
                    }
                    else
                    {
                        real = parent.TraceBuffers[AC_MiddleTierPublic.MTEnum.TraceDataBuffEnum.TRACEDATA_INPUT][i].Real;
                        imag = parent.TraceBuffers[AC_MiddleTierPublic.MTEnum.TraceDataBuffEnum.TRACEDATA_INPUT][i].Imag;
                    }
                }
                else
                {
                    real = parent.MemoryRawBuf[i].Real;
                    imag = parent.MemoryRawBuf[i].Imag;
                }


                //Save complex data for now even if in other format.
                tempstring = tempstring + ";" +
                        buildtracedata(
                        AC_MiddleTierPublic.MTEnum.GraphTypeEnum.TS_COMPLEX,
                        real, imag);
                // Each point becomes, for example, <Point_1>2.500000000;real;imag</Point_1>,
                // numbered from 1.
                XMLHelper.WriteXMLElementString("Point_" + (i + 1).ToString(), tempstring, w);

            } // end for 0
            //write the end elements of the file.
            w.WriteEndElement();
            // The two end calls close Values and then DataFile.
            w.WriteEndElement();

            return success;

        }

        private bool IsSmith(AC_MiddleTierPublic.MTEnum.GraphTypeEnum type)
        {
            // True for the eight polar, Smith, admittance and impedance graph types listed; every
            // other type gives false.
            bool isSmith = false;
            switch (type)
            {
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.TS_POL:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.TS_Z_LOG_POL:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.TS_Z_SMITH:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.TS_ADMITTANCE:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.TS_Y_POL:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.TS_Y_LOG_POL:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.TS_Y_SMITH:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.TS_IMPEDANCE:
                    isSmith = true;
                    break;
                default:
                    isSmith = false;
                    break;
            }

            return isSmith;
        }
        private bool WriteFormattedDataContentToFile(XmlTextWriter w,
            AC_MiddleTierPublic.MTEnum.TXTformat txtformat,
            bool isMemory)
        {
            // Writes the displayed, graph-converted values. The layout matches the unformatted
            // writer, plus a Graphtype attribute holding the graph type's entry in
            // GraphTypeString, which ParseFormattedDataFile searches to restore the type. Returns
            // true whenever it returns; exceptions pass up to GenerateFormattedDataToSave.
            bool success = true;
            AC_MiddleTierPublic.MTEnum.ChannelEnum chan = parent.ActionClass.ChannelNumber;
            AC_MiddleTierPublic.MTEnum.ApplicationEnum appname = parent.ActionClass.AppName;

            List<int> freqind = ChannelComponents.FrequencyIndexes;
            List<double> freqlist = ChannelComponents.FrequencySweep.FreqList;

            bool calstatus = ChannelComponents.TrCalibrator.CalStatus;

            AC_MiddleTierPublic.MTEnum.CalType caltype = ChannelComponents.TrCalibrator.CalType;

            bool avgon = Averaging.AveragingIsOn;
            AC_MiddleTierPublic.MTEnum.AveragingTypeEnum avgtype = Averaging.Type;

            int avgfac = Averaging.AveragingFactor;
            int avgsweepcount = Averaging.AveragingSweepCount;
            AC_MiddleTierPublic.MTEnum.IFBWEnum IFBW = ChannelComponents.ApplicationConfiguration.IFBW;

            int numpoints = (int)ChannelComponents.ChannelData.DisplayNumPoints;
            if (isMemory)
            {
                // If memory is not empty as count does not match then future memory usage may crash.
                numpoints = this.Parent.MemoryData.NumPoints;
            }

            int i = 0;

            string tempstring;
            bool isPowerSweepMode = ChannelComponents.ApplicationConfiguration.IsPowerSweepMode;

            float first=0.0f, second=0.0f;
            bool timedomainok = parent.TimeDomainOptionsAvailable;
            double LightSpeed = 299792458.0 / Math.Sqrt(
            ChannelComponents.ReferencePlane.DielectricVal
            );

            //Write Data
            w.WriteStartElement("DataFile");
            w.WriteStartAttribute("TypeSaved");
            if (isMemory)
            {
                w.WriteValue("FormattedMemory");
            }
            else
            {
                w.WriteValue("FormattedData");
            }
            w.WriteEndAttribute();

            w.WriteStartAttribute("Graphtype");
            // The attribute is the string at the enum's integer value, so GraphTypeString needs an
            // entry for every graph type or the indexer throws.
            w.WriteValue(AC_MiddleTierPublic.MTEnum.GraphTypeString[(int)Parent.GraphType]);
            w.WriteEndAttribute();

            //  Some data may be missing if the memory has not been setup correctly.  Hence, use numpoint instead of the general attribute.
            w.WriteStartAttribute("NumPoints");
            w.WriteValue(numpoints);
            w.WriteEndAttribute();

            // The header is written with isFormatted true, so the SMOOTHING and TIMEDOMAIN
            // comments are included.
            if (SysCtrl.IncludeOptionalHeaderForDataFile == true)
            {
                CreateOptionalHeader(w, i, timedomainok, true);
            }
            w.WriteStartElement("Values");
            // The column comment follows the trace's own graph type, giving for example
            // "Freq(GHz);Log Mag".
            w.WriteComment(GetFormatData(parent.GraphType, isPowerSweepMode));

            List<float> xValuePower = null;
            if (isPowerSweepMode)
            {
                xValuePower = ((PowerSweepPortPower)GetAppropriatePowerSweepPort).EffPowerListDisplay;
            }
            for (i = 0; i < numpoints; i++)
            {
                if (isPowerSweepMode)
                {
                    tempstring = string.Format(
                            "{0,0:F6}",
                            xValuePower[i]);
                }
                else
                {
                    tempstring = string.Format(
                            "{0,0:F9}",
                            freqlist[freqind[i]] / 1000000000.0f);
                }

                // As in the text writer, an active time-domain transform replaces the x value with
                // a distance or a time in E6 notation.
                if (timedomainok)
                {
                    AC_MiddleTierPublic.PostProcessing.ITimeDomain td = parent.TimeDomain;

                    if ((td.IsApply) && (td.DomainType != AC_MiddleTierPublic.MTEnum.TDModeEnum.TDMODE_OFF))
                    {
                        if (td.DisplayUnitType == AC_MiddleTierPublic.MTEnum.TDDisplayUnitEnum.TDDISPLAYUNIT_DISTANCE)
                        {
                            tempstring = string.Format("{0,0:E6}", LightSpeed * td.RangeSetup.TimeList[i]);
                        }
                        else
                        {
                            tempstring = string.Format("{0,0:E6}", td.RangeSetup.TimeList[i]);
                        }
                    }

                }

                // GetMrkrValue is given the point index as a float x position, and first and
                // second come back by reference for buildtracedata. Both start at 0.0f, so they
                // hold a defined value before the first call.
                float xVal = (float)i;
                parent.GraphTypeConversion.GetMrkrValue(ref xVal, ref first, ref second,isMemory);

                tempstring = tempstring + ";" +
                        buildtracedata(
                        this.parent.GraphType,
                        first, second);
                // The point text depends on the graph's dither: "x;first", "x;second" or
                // "x;first;second".
                XMLHelper.WriteXMLElementString("Point_" + (i + 1).ToString(), tempstring, w);

            } // end for 0
            //write the end elements of the file.
            w.WriteEndElement();
            w.WriteEndElement();

            return success;

        }

        bool GenerateUnFormattedDataToSave(string pathName,
                        AC_MiddleTierPublic.MTEnum.TXTformat txtformat, bool isMemory)
        {
            // Creates the XML file through XMLHelper, writes the content, closes any open elements
            // with WriteEndDocument and flushes. A VNASystemException is rethrown to the caller,
            // and any other exception is logged and makes the result false. The finally block
            // closes the writer whether or not writing succeeded, so a failure can leave a
            // truncated file.
            bool returnVal = true;
            XmlTextWriter xo = null;
            try
            {
                xo = XMLHelper.CreateXMLFile(pathName);

                WriteUnFormattedDataContentToFile(xo, txtformat, isMemory);
            
                xo.WriteEndDocument();
                xo.Flush();

            }
            catch(AC_MiddleTierPublic.VNAException.VNASystemException vnaEx)
            {
                returnVal = false;
                throw vnaEx;
            }
            catch(Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog(
                                "Error in GenerateUnFormattedDataToSave.", ex);
     			returnVal = false;
            }
            finally
            {
                //remember to close the XMLTextWriter
                if (xo != null)
                {
                    xo.Close();
                }
            }

            return returnVal;
        }

        bool GenerateFormattedDataToSave(string pathName,
                        AC_MiddleTierPublic.MTEnum.TXTformat txtformat, bool isMemory)
        {
            // Runs the same steps as the unformatted generator, but with the formatted content
            // writer. The same rethrow, logging and close-in-finally rules apply.
            bool returnVal = true;
            XmlTextWriter xo = null;
            try
            {
                xo = XMLHelper.CreateXMLFile(pathName);

                WriteFormattedDataContentToFile(xo, txtformat, isMemory);
                
                xo.WriteEndDocument();
                xo.Flush();
            }
            catch(AC_MiddleTierPublic.VNAException.VNASystemException vnaEx)
            {
                returnVal = false;
                throw vnaEx;
            }
            catch(Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog(
                "Error in GenerateFormattedDataToSave.", ex);
                returnVal = false;
            }
            finally
            {
                //remember to close the XMLTextWriter
                if (xo != null)
                {
                    xo.Close();
                }
            }
            return returnVal;
        }

        internal void GenerateTraceFormattedDataFile(string pathName,
        AC_MiddleTierPublic.MTEnum.TXTformat txFormat, bool isMemory)
        {
            // The wrapper discards the success flag, so callers learn of failures only through a
            // rethrown VNASystemException or the event log.
            GenerateFormattedDataToSave(pathName, txFormat, isMemory);
        }

        internal void GenerateTraceUnFormattedDataFile(string pathName,
                AC_MiddleTierPublic.MTEnum.TXTformat txFormat, bool isMemory)
        {
            // Like the formatted wrapper, this drops the bool returned by the generator.
            GenerateUnFormattedDataToSave(pathName, txFormat, isMemory);
        }

        private bool ReadValuesSingle(XmlTextReader r, List<float> val,
               int numPoints)
        {
            // Reads Point_ elements from a reader that the caller has placed on Values, and adds
            // field 1 of each ";"-split value to val, so "2.500000000;-3.25" adds -3.25. Field 0,
            // the x value, is dropped. The loop stops after numPoints points or at the first end
            // tag it reaches, passing over comments and whitespace. A parse error is logged and
            // returns false, leaving the values added so far in val; the callers in this class do
            // not check the result.
            bool returnVal = true;
            string name = "";

            bool isDone = false;
            int i = 0;

            try
            {
                while (!isDone && i < numPoints)
                {
                    r.Read();
                    switch (r.NodeType)
                    {
                        case XmlNodeType.Element:
                            name = r.Name;
                            // Contains matches any element whose name includes "Point_".
                            // ReadElementContentAsString returns the element's text and moves the
                            // reader past that element's end tag.
                            if (name.Contains("Point_"))
                            {
                                string tempstring = r.ReadElementContentAsString();
                                string[] bufarr = tempstring.Split(new char[] {';'});
                                val.Add(Convert.ToSingle(bufarr[1]));
                                i++;
                            }
                            break;
                        case XmlNodeType.EndElement:
                            isDone = true;

                            break;
                    }
                }
            }
            catch(Exception ex)
            {
                returnVal = false;
                MtELWrapper.WriteErrorToEventLog(
                    "Error in ReadAlcPowerCalBandElement of AlcCal.cs",
                    ex);
            }

            return returnVal;
        }

        private bool ReadValuesBoth(XmlTextReader r, List<float> realVal, List<float> imagVal,
               int numPoints)
        {
            // Walks the elements the same way as ReadValuesSingle, but takes fields 1 and 2 into
            // realVal and imagVal, so "2.500000000;0.5;-0.1" adds 0.5 and -0.1. A point with fewer
            // than three fields raises an index exception that is logged, and both lists stay as
            // filled so far.
            bool returnVal = true;
            string name = "";

            bool isDone = false;
            int i = 0;

            try
            {
                while (!isDone && i < numPoints)
                {
                    r.Read();
                    switch (r.NodeType)
                    {
                        case XmlNodeType.Element:
                            name = r.Name;
                            if (name.Contains("Point_"))
                            {
                                string tempstring = r.ReadElementContentAsString();
                                string[] bufarr = tempstring.Split(new char[] { ';' });
                                realVal.Add(Convert.ToSingle(bufarr[1])); 
                                imagVal.Add(Convert.ToSingle(bufarr[2]));

                                i++;
                            }
                            break;
                        case XmlNodeType.EndElement:
                            isDone = true;

                            break;
                    }
                }
            }
            catch(Exception ex)
            {
                returnVal = false;
                MtELWrapper.WriteErrorToEventLog(
                    "Error in ReadAlcPowerCalBandElement of AlcCal.cs",
                    ex);
            }

            return returnVal;
        }

        internal bool ParseUnFormattedDataFile(string pathName, bool isIntoMemory)
        {
            // Loads an unformatted XML file into the trace or its memory. maxSize starts at one
            // less than the number of FrequencyIndexes; for memory loads it becomes the file's own
            // NumPoints, so memory takes every point in the file.
            int numPoints=0;
            bool returnVal = true;
            int maxSize = ChannelComponents.FrequencyIndexes.Count - 1;

            try
            {
                List<float> first = null;
                List<float> second = null;

                using (XmlTextReader r = new XmlTextReader(pathName))
                {
                    // With a null XmlResolver the reader resolves no external entities or DTDs.
                    r.XmlResolver = null;

                    r.ReadToFollowing("DataFile");
                    // A missing NumPoints attribute yields 0 from Convert.ToInt32(null), so no
                    // values are read. A non-numeric value throws and is logged below.
                    numPoints =
                        Convert.ToInt32(r.GetAttribute("NumPoints"));

                    if (isIntoMemory == true)
                    {
                        maxSize = numPoints;
                    }

                    // ReadToFollowing moves past the header comments and places the reader on
                    // Values, where the point loop starts.
                    r.ReadToFollowing("Values");
                    first = new List<float>();
                    second = new List<float>();
                    // Both lists are filled from fields 1 and 2 of each point.
                    ReadValuesBoth(r, first, second, numPoints);
                }

                //save as many data points as possible.
                {

                   // smallerSize is the lesser of the file's count and maxSize, so a 101-point
                   // file with 201 frequency indexes (maxSize 200) passes 101. The lists
                   // themselves can hold fewer entries than this count if reading stopped early.
                   int smallerSize = maxSize;
				
                    if (numPoints > maxSize)
                    { 
					    smallerSize = maxSize;
                    }
                    else 
                    {
                        smallerSize = numPoints;
                    }

                    // Memory loads go to the raw memory buffer, and other loads replace the
                    // trace's data. Both setters receive the two lists and the count.
                    if (isIntoMemory == true)
                    {
                        this.parent.SetMemoryRawData(first, second, smallerSize);

                    }
                    else
                    {
                        this.Parent.SetTraceData(first,second, smallerSize);
                    }
                }
            }
            catch (AC_MiddleTierPublic.VNAException.VNASystemException sysEx)
            {
                // A VNASystemException passes through to the caller; every other exception is
                // logged and the method returns false.
                throw sysEx;
            }
            catch (Exception ex)
            {
                returnVal = false;
                MtELWrapper.WriteErrorToEventLog(
                    "Error in ReadCalDetail of AlcCal.cs", ex);

            }

            return returnVal;
        } // end function

        internal bool ParseFormattedDataFile(string pathName, bool isIntoMemory)
        {
            // Loads a formatted XML file. It restores the graph type from the Graphtype attribute
            // and reads one or two value lists according to that type's data usage. It then sets
            // the trace's graph type, commits the channel, and stores the values as final data in
            // the trace or in memory. iType and dataUsage start at defaults that are replaced once
            // the attribute has been read.
            AC_MiddleTierPublic.MTEnum.GraphTypeEnum iType =
                        AC_MiddleTierPublic.MTEnum.GraphTypeEnum.TS_LOG_MAG;
            int numPoints = 0;
            bool returnVal = true;
            AC_MiddleTierPublic.MTEnum.DataUsage dataUsage =
                        AC_MiddleTierPublic.MTEnum.DataUsage.DATAUSAGE_BOTH;
            int maxSize = ChannelComponents.FrequencyIndexes.Count - 1;

            try
            {
                List<float> first = null;
                List<float> second = null;


                using (XmlTextReader r = new XmlTextReader(pathName))
                {
                    r.XmlResolver = null;

                    // ReadToFollowing moves to the first DataFile element, and GetAttribute
                    // returns null when Graphtype is missing.
                    r.ReadToFollowing("DataFile");
                    string graphname = r.GetAttribute("Graphtype");
                    int iii = 0;
                    // A linear search of GraphTypeString for the attribute, reversing the writer's
                    // lookup; the index found is cast to the enum. If no entry matches, iii ends
                    // at the array length and that value is cast.
                    for (iii = 0; iii < AC_MiddleTierPublic.MTEnum.GraphTypeString.Length; iii++)
                    {
                        if (AC_MiddleTierPublic.MTEnum.GraphTypeString[iii].CompareTo(graphname) == 0)
                            break;
                    }
                    iType = (AC_MiddleTierPublic.MTEnum.GraphTypeEnum)iii;
                    numPoints = Convert.ToInt32(r.GetAttribute("NumPoints"));

                    if (isIntoMemory == true)
                    {
                        maxSize = numPoints;
                    }

                    r.ReadToFollowing("Values");
                    // Data usage decides which list is read: BOTH fills first and second, while
                    // FIRST and SECOND each fill only their own list and leave the other null.
                    // dataUsage is passed to the setters together with both lists.
                    dataUsage = HelperFunctions.GetDataUsagePerGraphType(iType);

                    switch (dataUsage)
                    {
                        case AC_MiddleTierPublic.MTEnum.DataUsage.DATAUSAGE_BOTH:
                            first = new List<float>();
                            second = new List<float>();
                            ReadValuesBoth(r, first, second, numPoints);
                            break;
                        case AC_MiddleTierPublic.MTEnum.DataUsage.DATAUSAGE_FIRST:
                            first = new List<float>();
                            ReadValuesSingle(r, first, numPoints);
                            break;
                        case AC_MiddleTierPublic.MTEnum.DataUsage.DATAUSAGE_SECOND:
                            second = new List<float>();
                            ReadValuesSingle(r, second, numPoints);
                            break;
                    }

                }  //end using r

                //save as many data points as possible.
                {
                    // The count is capped the same way as in the unformatted parse: the lesser of
                    // NumPoints and maxSize.
                    int smallerSize = maxSize;
				
                    if (numPoints > maxSize)
                    { 
					    smallerSize = maxSize;
                    }
                    else 
                    {
                        smallerSize = numPoints;
                    }

                    // The graph type is set and committed for this channel before the values are
                    // stored. The cast to SystemControl throws if SysCtrl is another
                    // implementation, and that exception is logged like any other.
                    this.Parent.GraphType = iType;
                    ((SystemControl)this.SysCtrl).ForceCommit(Parent.ActionClass.ChannelNumber);

                    if (isIntoMemory == true)
                    {
                        // After the formatted values go into memory, the TRACE_INTERNAL0 memory
                        // buffer is emptied. RemoveRange(0, Count) clears it in place, and the
                        // Count check skips the call when it is already empty.
                        this.parent.SetMemoryFinalData(first, second, smallerSize, dataUsage);
                        List<CenterSpace.NMath.Core.FloatComplex> memRaw = this.parent.MemoryBuffers[AC_MiddleTierPublic.MTEnum.TraceMemoryBuffEnum.TRACE_INTERNAL0];
                        if (memRaw.Count > 0)
                        {
                            memRaw.RemoveRange(0, memRaw.Count);
                        }
                    }
                    else
                    {
                        // Live loads store the values through GraphTypeConversion.SetFinalData
                        // rather than through the trace directly.
                        this.Parent.GraphTypeConversion.SetFinalData(first, second, smallerSize, dataUsage);
                    }
                }


            }
            catch (AC_MiddleTierPublic.VNAException.VNASystemException sysEx)
            {
                throw sysEx;
            }
            catch (Exception ex)
            {
                returnVal = false;
                MtELWrapper.WriteErrorToEventLog(
                    "Error in ReadCalDetail of AlcCal.cs", ex);

            }

            return returnVal;
        } // end function

        /// <summary>
        /// Backing field for Parent. The constructor sets it, and most methods read it directly.
        /// </summary>
        private Trace parent;

        /// <summary>
        /// The power-sweep port powers of the parent trace's channel, or null while the channel
        /// has no power sweep.
        /// </summary>
        internal AC_MiddleTierPublic.IPowerSweepPortPowerCollection GetPowerSweepPortCollection()
        {
            // Returns null when the channel components or their linear power sweep are null, and
            // otherwise the sweep's port-power collection. Unlike GetAppropriatePowerSweepPort,
            // this reads the collection through LinearPowerSweep rather than from
            // ChannelComponents itself.
            if (ChannelComponents == null || ChannelComponents.LinearPowerSweep == null)
                return null;
            return ChannelComponents.LinearPowerSweep.PowerSweepPortPowerCollection;
        }
    }
}

#endregion local methods & functions
