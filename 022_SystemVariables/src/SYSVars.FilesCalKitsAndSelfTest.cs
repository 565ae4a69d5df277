/*
 * Implements a set of instrument commands on the shared SYSVars partial class: connector lookups
 * for each calibration method, file, drive and cal-kit utilities, a directory listing written to a
 * text file, a timed self-test run, and get/set of impedance-transformation resistances. The
 * self-test path is the most involved. svs_perform_selftest arms a 40-second timer and calls
 * svs_selftest_performer. That method creates TestFinishedEvent, clears the module flags and hands
 * off to svs_perform_st_test, which subscribes the two event callbacks, starts the test and polls
 * until completion, a device clear or the timer. Those methods share the class fields ttime,
 * timeExpired, TestFinishedEvent, stData, SelfTestErrors, selftestcount and calineffect, so they
 * must run in that order.
 */
using System;
using System.IO;
using System.Threading;
using System.Text;

using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.Utilities;

using BrireZo;   //lint !e766 -- just a brief look at AppConstsProxy class


#pragma warning disable 618

namespace SystemVariables
{
    /// <summary>
    /// This is the System Variables class for TokenGen C# codegen example.
    /// </summary>
    public partial class SYSVars
    {
        /// <summary>
        /// Another way of localizing the 4-energy checking code for token generation.
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="port"></param>
        /// <param name="reg"></param>
        /// <param name="wantconnector"></param>
        /// <returns></returns>
        public int
            svs_getport_connector(int channel, int port, int reg, Boolean wantconnector)
        {
            // A cal method marked 4-cable remaps the raw connector type: female (0) becomes 8, and
            // any other value v becomes v + 12 - 1. For example, type 3 becomes 14 and type 1
            // becomes 12.
            const int FEMALE_4ENERGY = 8;
            const int FEMALE_STDENERGY = 12;
            const int FEMALE = 0;
            const int DIFF_IN_FORMULA = 1;  //1 less than range between (say) col MALE_3 to FEMALE_3 because right oper gets enum leftover for female
            Boolean is4Cable;
            // The channel/port pair is turned into the key used by every PortConnectors table
            // below, so the same lookup serves each cal method.
            PortNumberEnum pnum = svs_portnumber(channel, port);
            AC_MiddleTierPublic.PostProcessing.IRFCalibrator rf_cal = svs_rfcalibratorptr(channel);
            CalMethod calmethod = rf_cal.CalMethod;
            int ctype = 0;
            int csex = 0;
            CalKitConst.SSSTConnectorId mssstconnid;

            // Each branch reads the connector type and sex from the parameter set of the
            // calibrator's active method, and records whether the result needs the 4-cable
            // remapping further down.
            switch (calmethod)
            {
                case CalMethod.SSLT:
                    ctype = (int)(rf_cal.SSLTParams.PortConnectors[pnum].Connector.ConnectorType);
                    csex = (int)(rf_cal.SSLTParams.PortConnectors[pnum].Connector.ConnectorSex);
                    is4Cable = true;
                    break;
                case CalMethod.SSST:
                    ctype = (int)(rf_cal.SSSTParams.PortConnectors[pnum].Connector.ConnectorType);
                    csex = (int)(rf_cal.SSSTParams.PortConnectors[pnum].Connector.ConnectorSex);
                    is4Cable = true;
                    break;
                case CalMethod.BROADBAND:
                    // Broadband connector types do not share the SOLT numbering, so they are
                    // mapped to the SOLT connector value instead of being cast directly.
                    ctype = MapBroadbandCalConnectorToSOLTConnector(rf_cal.BroadbandCalParams.PortConnectors[pnum].Connector.ConnectorType);
                    csex = (int)(rf_cal.BroadbandCalParams.PortConnectors[pnum].Connector.ConnectorSex);
                    is4Cable = false;
                    break;

                case CalMethod.MSSST:
                    // Both validators run before any table access, so a bad port or line type
                    // fails before ShortsDefinition is indexed.
                    svs_ValidateMSSSPortNumber(port);
                    svs_ValidateCommandForLineType(channel, LineType.FORWARD);

                    // reg is 1-based here: reg 1 selects ShortsDefinition entry 0. A reg of 0
                    // gives -1, which Convert.ToUInt32 rejects with an OverflowException.
                    mssstconnid = rf_cal.MSSSTParams.PortConnectors[pnum].ShortsDefinition[Convert.ToUInt32(reg - 1)].Connector.ConnectorType;
                    ctype = (int)mssstconnid;
                    csex = (int)(rf_cal.MSSSTParams.PortConnectors[pnum].ShortsDefinition[Convert.ToUInt32(reg - 1)].Connector.ConnectorSex);
                    is4Cable = true;
                    // An unknown MSSST connector is reported as MSSSOTHER with an unknown sex, and
                    // it skips the 4-cable remapping.
                    if (mssstconnid == CalKitConst.SSSTConnectorId.UNKNOWN)
                    {
                        ctype = MSSSOTHER;
                        csex = (int)CalKitConst.MSSSTConnectorSex.UNKNOWN;
                        is4Cable = false;
                    }
                    break;

                case CalMethod.SOLT:
                case CalMethod.TRL:
                default:
                    // SOLT, TRL and every cal method not listed above all read from SolxParams.
                    ctype = (int)(rf_cal.SolxParams.PortConnectors[pnum].Connector.ConnectorType);
                    csex = (int)(rf_cal.SolxParams.PortConnectors[pnum].Connector.ConnectorSex);
                    is4Cable = false;
                    break;
            } // end of switch calmethod

            // The remapping changes only ctype. When wantconnector is false, the remapped value is
            // thrown away and csex is returned as read.
            if (is4Cable)
            {
                if (ctype == FEMALE)
                {
                    ctype = FEMALE_4ENERGY;
                }
                else
                {
                    // Worked example for a non-female type 2: 2 + 12 - 1 = 13.
                    ctype = ctype + FEMALE_STDENERGY - DIFF_IN_FORMULA;
                }
            }

            if (!wantconnector)
            {
                // With wantconnector false, the method returns the connector sex code in place of
                // the type, using the same lookup path.
                ctype = csex;
            }

            return ctype;
        }


        #region Public Methods


        /// <summary>
        /// A quick way of ensuring that write path(s) used for logging, test-results output and such actually exist.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public Boolean svs_MakeSurePathExists(String path)
        {
            // An empty string returns false without touching the disk. A null path passes the
            // check, but the create attempt throws, that exception is caught, and the final
            // existence check then also yields false.
            Boolean success = false;
            if (path != "")
            {
                success = Directory.Exists(path);
                if (!success)
                {
                    try
                    {
                        // Any exception from creation, such as access denied or a bad path, is
                        // swallowed. The result then comes only from the re-check in finally.
                        Directory.CreateDirectory(path);
                    }
                    catch
                    {
                        //via 'finally', we preserve the now-set "success" in case of an unauthorized directory, e.g. on a USB thumb-drive)
                    }
                    finally
                    {
                        // Success means the directory exists after the attempt, so it also covers
                        // a directory created by another process in the meantime.
                        success = Directory.Exists(path);
                    }
                }
            }
            return success;
        }

      //[CODEGEN_API]
        public void svs_setmarker_active(int channel, int trace, int marker, Boolean onoff)
        {
            // sets marker state
            // also turns on marker display

            mts.IsNiDeviceCtrl = true;
            // Each write to the marker or trace objects is wrapped by setting mts.IsNiDeviceCtrl
            // to true and then back to false; the order below keeps that pairing for every write.
            svs_markerptr(channel, trace, marker).IsOn = onoff;

            mts.IsNiDeviceCtrl = false;
            // The state is read back from the marker object rather than from onoff, so the
            // follow-up steps run only if the marker really ended up on.
            if (svs_markerptr(channel, trace, marker).IsOn)
            {
                mts.IsNiDeviceCtrl = true;
                // Marker numbers are 1-based for callers, while MarkerEnum is 0-based: marker 1
                // becomes enum value 0.
                svs_traceptr(channel, trace).MarkerCollection.ActiveMarkerNum = (MarkerEnum)(marker - 1);
                mts.IsNiDeviceCtrl = false;

                mts.IsNiDeviceCtrl = true;
                svs_channelptr(channel).CurrentApplication.Markers.DisplayMarkerAndReadout = true;
                mts.IsNiDeviceCtrl = false;

                // Turning a marker off does none of these steps, so the active marker and the
                // readout display are left as they were.
                svs_turn_amkr(channel, marker);
            }
        }

      //[CODEGEN_API]
        public void svs_copymultiplefiles(String filepath, String sourcenames, String target)
        {
            String[] files;

            // sourcenames is a search pattern such as *.txt, matched only in filepath itself and
            // not in its subfolders.
            files = Directory.GetFiles(filepath, sourcenames);

            foreach (String srcfile in files)
            {
                // If target is a file path rather than a directory, each match is copied onto the
                // same file and overwrites it, so the last match wins.
                svs_copyfile(srcfile, target);
            }
        }

      //[CODEGEN_INTERNAL]
        public void svs_copyfile(String sourcefile, String target)
        {
            String filename;

            // An existing directory target keeps the source file name. Any other target is used as
            // the full destination file name. Both copies overwrite an existing file.
            if (Directory.Exists(target))
            {
                filename = Path.GetFileName(sourcefile);
                File.Copy(sourcefile, Path.Combine(target, filename), true);
            }
            else
            {
                File.Copy(sourcefile, target, true);
            }
        }

      //[CODEGEN_API]
        public void svs_deletemultiplefiles(String filepath, String filenames)
        {
            String[] files;

            // filenames is a search pattern matched only in the top level of filepath. Every match
            // is deleted with no confirmation.
            files = Directory.GetFiles(filepath, filenames);

            foreach (String file in files)
            {
                File.Delete(file);
            }
        }

      //[CODEGEN_API]
        public void svs_loadcalkit(String filespec)
        {
            String local_filespec = filespec;
            // filespec is split on spaces. The first token is the path, and an optional second
            // token "B" selects the second calibration (see GetCalNum). A path that contains
            // spaces is therefore cut at its first space.
            String[] splitFileNameString = local_filespec.Split(' ');

            String filename = splitFileNameString[0];

            if (File.Exists(filename))
            {
                FileInfo fileinfo = new FileInfo(filename);

                // Extensions are compared after invariant lower-casing, so .CCF and .ccf load the
                // same way.
                if (fileinfo.Extension.ToLower(System.Globalization.CultureInfo.InvariantCulture) == ".ccf")
                {
                    //  filename is CCF version 1.0 or 2.0
                    mts.CalKitAccess.CalKitFileReaderWriter.readSingleXMLFile(filename);

                }
                else if (fileinfo.Extension.ToLower(System.Globalization.CultureInfo.InvariantCulture) == ".lcf")
                {
                    mts.CalKitAccess.CalKitFileReaderWriter.ReadLRXXMLFileIntoMT(filename, GetCalNum(splitFileNameString));

                }
                else if (fileinfo.Extension.ToLower(System.Globalization.CultureInfo.InvariantCulture) == ".mlcf")
                {
                    mts.CalKitAccess.CalKitFileReaderWriter.ReadMTRLXMLFileIntoMT(filename, GetCalNum(splitFileNameString));

                }
                else if (fileinfo.Extension.ToLower(System.Globalization.CultureInfo.InvariantCulture) == ".lst")  // OLRM
                {

                    string cplun;
                    string cpcon;
                    // The connector-type outputs are requested before the kit data is loaded from
                    // the same .lst file, and the returned strings are not used afterwards.
                    mts.CalKitAccess.CalKitFileReaderWriter.SetSxPConnectorType(filename, out cplun, out cpcon);
                    mts.CalKitAccess.CalKitFileReaderWriter.LoadLstDataIntoKit(filename);

                }
                else
                {
                    //Assumes file is a BINARY file containing a binary serialized version of Cal Kit data
                    mts.CalKitAccess.CalKitFileReaderWriter.readSingleBinaryFile(filespec);
                }
                return;

            }
            else if (Directory.Exists(filename))
            {
                // A directory argument loads every binary kit file found in it.
                mts.CalKitAccess.CalKitFileReaderWriter.readAllBinaryFiles(filename);
                return;
            }
            else
            {
                // A path that is neither a file nor a directory raises this exception for the
                // caller.
                throw new Exception("SVS:File not found");
            }
        }
        /// <summary>
        /// Returns CAL1 unless the external ports test set is on and the second token is exactly
        /// "B". For example, "kit.lcf B" gives CAL2, while "kit.lcf b" or "kit.lcf" gives CAL1.
        /// </summary>
        private CalNum GetCalNum(String[] splitFileNameString)
        {
            CalNum calnum = CalNum.CAL1;

            if (mts.Configuration.IsExternalPortsTestSetOn && (splitFileNameString.Length > 1) && (splitFileNameString[1].Equals("B")))
            {
                calnum = CalNum.CAL2;
            }
            return calnum;
        }



      //[CODEGEN_API]
        public String svs_getdrives()
        {
            // Each drive adds two comma-terminated fields, its name and then its type or volume
            // label. The result therefore ends with a comma, for example
            // "C:\,System,E:\,Removable,".
            System.IO.DriveInfo[] drives = System.IO.DriveInfo.GetDrives();
            String outstr = "";

            foreach (System.IO.DriveInfo d in drives)
            {
                outstr += d.Name;
                outstr += ",";

                switch (d.DriveType)
                {
                    case (System.IO.DriveType.CDRom):
                        {
                            outstr += "CDRom";
                            break;
                        }
                    case (System.IO.DriveType.Removable):
                        {
                            outstr += "Removable";
                            break;
                        }
                    case (System.IO.DriveType.Unknown):
                        {
                            outstr += "Unknown";
                            break;
                        }
                    case (System.IO.DriveType.Ram):
                        {
                            outstr += "Ramdrive";
                            break;
                        }
                    // Fixed, network and other drive types report their volume label, but only
                    // when the drive is ready. Otherwise the field is left empty, as in "F:\,,".
                    default:
                        {
                            if (d.IsReady)
                            {
                                outstr += d.VolumeLabel;
                            }
                            break;
                        }
                }
                outstr += ",";
            }
            return outstr;
        }

      //[CODEGEN_INTERNAL]
        public void svs_writecalkit(int linetype, int calmethod, int connid, String filename)
        {
            // The integer arguments are cast straight to the enum types, so callers must pass the
            // enums' numeric values.
            mts.CalKitAccess.CalKitFileReaderWriter.WriteKitToXMLFile((LineType)linetype, (CalMethod)calmethod, (CalKitConst.ConnetorId)connid, filename);
        }

      //[CODEGEN_API]
        public void svs_writedirectory(String spath, String tempfile, Boolean enhanced, Boolean islightning)
        {
            String dirstr = "";
            String dateonly = "MM/dd/yyyy hh:mm tt";
            String lightdate = "M-dd-yyyy";
            String lighttime = "H:mm";
            String lightdateline = "";
            String lighttimeline = "";
            String fdline = "";
            String timestr = "";
            long filelength = 0;
            long lightningfilelength = 0;
            int lightningdirlength = 0;

            // An empty, null or "." path lists everything in the current directory.
            if (spath == null || spath == "" || spath == ".")
            {
                spath = ".\\*";
            }

            // Drive-letter paths are normalized. "C:" alone expands to the drive's current
            // directory plus "\*", and "C:\" becomes "C:\*".
            if (spath.Length > 1 && Char.IsLetter(spath[0]) && spath[1] == ':')
            {
                if (spath.Length == 2)
                {
                    DirectoryInfo DI = new DirectoryInfo(spath);
                    spath = DI.FullName + "\\*";
                }
                if (spath.Length == 3 && spath[2] == '\\')
                {
                    spath = spath + "*";
                }

            }

            // An existing directory named without a trailing backslash gets "\*", so "D:\data"
            // becomes "D:\data\*". The split below then yields directory "D:\data" and pattern
            // "*".
            if (Directory.Exists(spath) && spath[spath.Length - 1] != '\\')
            {
                spath = spath + "\\*";
            }
            // From here on, spath is treated as a directory plus a file-name pattern. A path
            // ending in "\" gives an empty file name, which becomes "*".
            string dirname = Path.GetDirectoryName(spath);
            if (dirname == null || dirname == "")
            {
                dirname = ".";
            }
            dirname = Path.GetFullPath(dirname);

            string targetfilename = Path.GetFileName(spath);
            if (targetfilename == null || targetfilename == "")
            {
                targetfilename = "*";
            }

            String[] dirlist = Directory.GetDirectories(dirname, targetfilename);
            String[] filelist = Directory.GetFiles(dirname, targetfilename);

            // The listing replaces any existing content of tempfile and is written as ASCII.
            using (StreamWriter dirout = new StreamWriter(tempfile, false, System.Text.Encoding.ASCII))
            {

                if (enhanced)
                {
                    // In non-enhanced mode the line terminator is a comma, so the whole listing
                    // comes out as a single comma-separated line.
                    dirout.NewLine = "\n";
                }
                else
                {
                    dirout.NewLine = ",";
                }

                // A root directory such as "C:\" already ends in a backslash, so no second
                // separator is added.
                if (dirname[dirname.Length - 1] == '\\')
                {
                    dirstr = dirname + targetfilename;
                }
                else
                {
                    dirstr = dirname + "\\" + targetfilename;
                }
                if (islightning)
                {
                    lightdateline = DateTime.Now.ToString(lightdate);
                    // A single-digit month makes the date 9 characters long. A leading space pads
                    // it to 10 so the header columns stay aligned. The time is padded the same way
                    // when a single-digit hour gives 4 characters.
                    if (lightdateline.Length == 9)
                    {
                        lightdateline = " " + lightdateline;
                    }
                    lighttimeline = DateTime.Now.ToString(lighttime);
                    if (lighttimeline.Length == 4)
                    {
                        lighttimeline = " " + lighttimeline;
                    }
                    dirout.WriteLine("Directory of  " + dirstr + "  " + lightdateline + "  " + lighttimeline);
                }
                else
                {
                    dirout.WriteLine("Directory of " + dirstr);
                }


                // count and filelength are updated only in the lightning format, because only that
                // format prints the files/bytes summary.
                int count = 0;

                filelength = 0;
                foreach (String directoryname in dirlist)
                {
                    if (islightning)
                    {
                        // The lightning format skips any directory that svs_prepareinfoline
                        // rejects, and only directories it writes are counted.
                        if (svs_prepareinfoline(directoryname, true, out fdline, out lightningfilelength))
                        {
                            dirout.WriteLine(fdline);
                            ++count;
                        }
                    }
                    else
                    {
                        DirectoryInfo DI = new DirectoryInfo(directoryname);
                        timestr = DI.CreationTime.ToString(dateonly);

                        // Directories are stamped with their creation time, while files below use
                        // their last write time.
                        dirout.WriteLine(svs_prepareline(timestr, "<DIR>", NUMLIMITS, TM40MS) + DI.Name);
                    }
                }
                foreach (String filename in filelist)
                {
                    if (islightning)
                    {
                        if (svs_prepareinfoline(filename, false, out fdline, out lightningfilelength))
                        {
                            dirout.WriteLine(fdline);
                            ++count;
                            filelength += lightningfilelength;
                        }
                    }
                    else
                    {
                        FileInfo FI = new FileInfo(filename);
                        dirstr = FI.Length.ToString();
                        timestr = FI.LastWriteTime.ToString(dateonly);

                        // The size is inserted at 38 minus its length, so it is right-aligned and
                        // ends at column 37. For example, "12345" is placed at column 33.
                        dirout.WriteLine(svs_prepareline(timestr, dirstr, 38 - dirstr.Length, TM40MS) + FI.Name);
                    }
                }
                // Each Insert shifts the padding to the right rather than overwriting it. The
                // summary is therefore the count, one space, "Files", the total bytes placed so
                // they end at LIM4, then "Bytes", with trailing padding trimmed.
                if (islightning)
                {                   // account for last line of info
                    lightningdirlength = TM40MS;
                    StringBuilder finalline = new StringBuilder(lightningdirlength);
                    finalline.Insert(0, " ", lightningdirlength);
                    timestr = count.ToString();
                    finalline.Insert(0, timestr);
                    finalline.Insert(timestr.Length + 1, "Files");
                    timestr = filelength.ToString();
                    finalline.Insert(LIM4 - timestr.Length, timestr);
                    finalline.Insert(NUMLIMITS, "Bytes");
                    dirout.WriteLine(finalline.ToString().TrimEnd());
                }
                else
                {
                    // The standard format ends with the total and free space of the drive that
                    // holds dirname, aligned like the file sizes.
                    System.IO.DriveInfo DR = new System.IO.DriveInfo(Directory.GetDirectoryRoot(dirname));
                    dirstr = DR.TotalSize.ToString();
                    dirout.WriteLine(svs_prepareline("", dirstr, 38 - dirstr.Length, TM40MS) + "Total Size");
                    dirstr = DR.AvailableFreeSpace.ToString();
                    dirout.WriteLine(svs_prepareline("", dirstr, 38 - dirstr.Length, TM40MS) + "Free Space");
                }
            }
        }

        /// <summary>
        /// Builds a fixed-width line: length spaces, accesstime at column 0 when it is not empty,
        /// then field2 inserted at location, then a cut back to length. Example with length 10,
        /// "ab" and "x" at 5: the result is "ab   x" followed by four spaces. location must not
        /// exceed the current builder length, or StringBuilder.Insert throws.
        /// </summary>
        private String svs_prepareline(String accesstime, String field2, int location, int length)
        {
            StringBuilder fdline = new StringBuilder(length);
            fdline.Insert(0, " ", length);
            if (accesstime != "")
            {
                fdline.Insert(0, accesstime, 1);
            }
            fdline.Insert(location, field2, 1);
            fdline.Length = length;

            return fdline.ToString();
        }

        /// <summary>
        /// Formats one entry of the lightning listing and returns false for entries it leaves out.
        /// For directories, only names of 12 characters or fewer are written, in upper case, with
        /// "&lt;DIR&gt;" at column 13.
        /// </summary>
        private Boolean svs_prepareinfoline(String fdname, Boolean isdirectory, out String fdline, out long filelength)
        {
            Boolean linewritten = false;
            int linelength;
            String[] fparts;
            String fullname;
            DateTime filetime = DateTime.MinValue;

            // The line starts as a block of spaces, so the column inserts below land at fixed
            // offsets. Each insert shifts the padding rather than replacing it.
            linelength = TM40MS;

            StringBuilder InfoLine = new StringBuilder(linelength);
            InfoLine.Insert(0, " ", linelength);
            filelength = 0;
            fdline = "";

            if (isdirectory)
            {
                DirectoryInfo Dinfo;

                Dinfo = new DirectoryInfo(fdname);
                filetime = Dinfo.CreationTime;
                fullname = Dinfo.Name.ToUpper();

                fparts = fullname.Split('.');
                if (fparts.Length > 0)
                {
                    linewritten = false;
                }
                if (fullname.Length > 12)
                {
                    linewritten = false;
                }
                else
                {
                    linewritten = true;
                    InfoLine.Insert(0, fullname);
                    InfoLine.Insert(13, "<DIR>");
                }
            }
            else
            {
                FileInfo Finfo;
                FileAttributes attributes;

                Finfo = new FileInfo(fdname);
                linewritten = true;

                attributes = Finfo.Attributes;

                // Files with the directory, hidden or system attribute are never listed.
                if ((attributes & FileAttributes.Directory) == FileAttributes.Directory || (attributes & FileAttributes.Hidden) == FileAttributes.Hidden
                    || (attributes & FileAttributes.System) == FileAttributes.System)
                {
                    linewritten = false;
                }
                if (linewritten)
                {
                    filetime = Finfo.LastWriteTime;
                }
                // Files of 100,000,000 bytes or more are left out; they are also not added to
                // filelength.
                if (linewritten && Finfo.Length >= 100000000)
                {
                    linewritten = false;
                }
                if (linewritten)
                {
                    filelength = Finfo.Length;
                    fullname = Finfo.Name.ToUpper();
                    fparts = fullname.Split('.');

                    // Only short 8.3-style names are kept. A name is dropped if it starts with a
                    // digit, has more than one dot, has a base longer than 8 characters, or has an
                    // extension longer than 3 characters. For example, "README.TXT" passes, while
                    // "1DATA.TXT" and "LONGNAME1.TXT" do not.
                    if (Char.IsNumber(fullname, 0))
                    {
                        linewritten = false;
                    }
                    else if (fparts.Length > 2)
                    {
                        linewritten = false;
                    }
                    else if (fparts[0].Length > 8)
                    {
                        linewritten = false;
                    }
                    else if (fparts.Length > 1 && fparts[1].Length > 3)
                    {
                        linewritten = false;
                    }
                    else
                    {
                        linewritten = true;
                        InfoLine.Insert(0, " ", linelength);
                        InfoLine.Insert(0, fparts[0]);
                        if (fparts.Length > 1)
                        {
                            // The extension starts at column 9, leaving one space after the base
                            // name's 8 columns.
                            InfoLine.Insert(9, fparts[1]);
                        }
                        fullname = Finfo.Length.ToString();
                        // The size is right-aligned so that it ends at column LIM4.
                        InfoLine.Insert(LIM4 - fullname.Length, fullname);
                    }
                }
            }

            if (linewritten)
            {
                int location = 25;
                String infodatestr;
                String infotimestr;

                // A single-digit month gives a 7-character date, which starts one column later.
                // Either way the date ends at column 33 (25 + 8 or 26 + 7). The time is handled
                // the same way and ends at column 40.
                infodatestr = filetime.ToString("M-dd-yy");
                if (infodatestr.Length == 7)
                {
                    location = 26;
                }
                InfoLine.Insert(location, infodatestr);
                location = 35;
                infotimestr = filetime.ToString("H:mm");
                if (infotimestr.Length == 4)
                {
                    location = 36;
                }
                InfoLine.Insert(location, infotimestr);
                fdline = InfoLine.ToString().TrimEnd();
            }

            return linewritten;
        }


      //[CODEGEN_API]
        public int svs_perform_selftest(int whichone)
        {
            int err = 0;

            // A fresh timer is made for every run. Its handler disables it and sets timeExpired,
            // so it fires at most once, 40,000 ms (40 s) after the run starts.
            ttime = new System.Timers.Timer();
            ttime.Elapsed += new System.Timers.ElapsedEventHandler(OnTimedEvent);
            ttime.Interval = 40000;
            // timeExpired is cleared here before the timer starts. The wait loops in
            // svs_perform_st_test poll this flag.
            timeExpired = false;
            ttime.Enabled = true;

            err = svs_selftest_performer(whichone);

            // A timed-out run returns 0x90, as svs_perform_st_test does, so callers can tell a
            // timeout from a pass by this value.
            if (timeExpired)
            {
                err = 0x90;
            }

            // The timer is disposed only after the run returns. If the run throws, the method
            // never reaches this line.
            ttime.Dispose();
            return err;
        }
        /// <summary>
        /// Runs on a timer thread pool thread. The waiting thread notices the flag only at its next
        /// 500 ms-style poll, not at once.
        /// </summary>
        private void OnTimedEvent(Object source, System.Timers.ElapsedEventArgs e)
        {
            ttime.Enabled = false;
            timeExpired = true;
        }

      //[CODEGEN_API]
        public int svs_selftest_performer(int whichone)
        {
            int err = 0;
            // Must be created before svs_perform_st_test runs, because
            // svs_FinalSelfTestResultEvent sets it and the second wait loop blocks on it.
            TestFinishedEvent = new AutoResetEvent(false);
            String filepath = mts.SystemPath.DefaultData + @"\Temp\" + "SelfTestResult.txt";

            // All four module flags are cleared first, so only the modules selected below are
            // reported by the test system.
            mts.Diagnostics.SelfTest.HardwareModuleTable[HardwareModuleTypeEnum.ANALOG_STIMULUS] = false;
            mts.Diagnostics.SelfTest.HardwareModuleTable[HardwareModuleTypeEnum.ANALOG_INPUTS] = false;
            mts.Diagnostics.SelfTest.HardwareModuleTable[HardwareModuleTypeEnum.REF_DECK] = false;
            mts.Diagnostics.SelfTest.HardwareModuleTable[HardwareModuleTypeEnum.DSP] = false;

            // Removing the old result file means an incomplete run leaves no earlier results
            // behind.
            svs_delete_stale_file(filepath);

            err = 0;
            switch ((SelfTestMod)whichone)
            {
                case SelfTestMod.TSTSRC:
                    // selfteststr and selftestcount are reset for every module; the "all" run
                    // reuses the source-test string.
                    selfteststr = srctst;
                    selftestcount = 0;
                    err = svs_perform_st_test(HardwareModuleTypeEnum.ANALOG_STIMULUS, filepath);
                    break;
                case SelfTestMod.TSTAIF:
                    selfteststr = iftst;
                    selftestcount = 0;
                    err = svs_perform_st_test(HardwareModuleTypeEnum.ANALOG_INPUTS, filepath);
                    break;
                case SelfTestMod.TSTDECK:
                    selfteststr = rftst;
                    selftestcount = 0;
                    err = svs_perform_st_test(HardwareModuleTypeEnum.REF_DECK, filepath);
                    break;
                case SelfTestMod.TSTDSP:
                    selfteststr = dsptst;
                    selftestcount = 0;
                    err = svs_perform_st_test(HardwareModuleTypeEnum.DSP, filepath);
                    break;
                case SelfTestMod.TSTALL:
                    selfteststr = srctst;
                    selftestcount = 0;
                    err = svs_perform_st_test(HardwareModuleTypeEnum.ALL_SELF_TEST, filepath);
                    break;
                default:
                    // An unknown selector throws before any test is started.
                    throw new Exception("SVS:Invalid Self Test Type");
            }

            TestFinishedEvent.Close();

            // Repeats the timeout override so direct calls to this method also map a timed-out run
            // to 0x90.
            if (timeExpired)
            {
                err = 0x90;
            }

            return err;
        }

        private void svs_delete_stale_file(String filepath)
        {
            try
            {
                if (File.Exists(filepath))
                {
                    // Setting the attributes to Archive alone clears any read-only flag, which
                    // would otherwise make File.Delete fail.
                    File.SetAttributes(filepath, System.IO.FileAttributes.Archive);
                    File.Delete(filepath);
                }
            }
            catch (Exception)
            {
                // Unauthorized, Directory, PathTooLong, NotSupported, Security, ArgNull, OR IOexc.
            }
        }


      //[CODEGEN_INTERNAL]
        private int svs_perform_st_test(HardwareModuleTypeEnum hdm, String filepath)
        {
            // The return value is SelfTestErrors: the number of individual tests that were not OK,
            // or 0x90 when the run did not complete.
            Boolean noerr = true;
            int SelfTestFailed = 0x90;

            // Mark the list of Test subsystems that we want notification for:
            if (hdm != HardwareModuleTypeEnum.ALL_SELF_TEST)
            {
                mts.Diagnostics.SelfTest.HardwareModuleTable[hdm] = true;
            }
            else
            {
                // An "all" run enables all four modules. Only a single-module run clears its flag
                // again at the end, so after an "all" run the flags stay set until the next run
                // clears them.
                mts.Diagnostics.SelfTest.HardwareModuleTable[HardwareModuleTypeEnum.ANALOG_STIMULUS] = true;
                mts.Diagnostics.SelfTest.HardwareModuleTable[HardwareModuleTypeEnum.ANALOG_INPUTS] = true;
                mts.Diagnostics.SelfTest.HardwareModuleTable[HardwareModuleTypeEnum.REF_DECK] = true;
                mts.Diagnostics.SelfTest.HardwareModuleTable[HardwareModuleTypeEnum.DSP] = true;
            }

            CalStatus testresult = CalStatus.FAILED;

            // calineffect marks the self test as running for the duration of this method and is
            // set back to NoCal on every path below.
            calineffect = CalInEffect.SelfTest;

            SelfTestErrors = 0;
            // The counters and the result record are reset before the callbacks are subscribed, so
            // every event lands in a clean record.
            stData.init();

            try
            {
                // The callbacks are subscribed before Perform starts the test, so no status event
                // is missed.
                svs_registerselftestevents(true);

                mts.Diagnostics.SelfTest.Perform(SelfTestType.USER_SELFTEST_ENABLED);

                svs_commit();
            }
            catch (Exception)
            {
                // If the start call fails, the callbacks are removed and both waits and the result
                // file are skipped.
                noerr = false;
                svs_debugredmsg("SVS: SelfTest Call Failed");
                svs_registerselftestevents(false);
            }

            if (noerr)
            {
                do {
                    // wait... w/ breaking points for device clear and timeout in case "...CompleteEvent.WaitOne" null...-reference error:
                } while (!dcloccurred && !timeExpired && !mts.Diagnostics.SelfTest.SelfTestCompleteEvent.WaitOne(TM500MS, true));
                // The first wait polls in TM500MS slices, so a device clear or timeout is noticed
                // between slices. Both cases abort the test and mark it incomplete.
                if (dcloccurred || timeExpired)
                {
                    svs_registerselftestevents(false);
                    if (dcloccurred) { svs_debugredmsg("SVS: Device Clear on Wait1"); }
                    else { svs_debugredmsg("SVS: Timeout on Wait1"); }

                    mts.Diagnostics.SelfTest.AbortCal();
                    testresult = CalStatus.CALIBRATION_INCOMPLETE;
                }
                else
                {
                    // The second wait ends when svs_FinalSelfTestResultEvent sets
                    // TestFinishedEvent. The callbacks are removed only after it, so the final
                    // result can still arrive.
                    do {
                        // another wait loop w/ same behavior:
                    } while (!dcloccurred && !timeExpired && !TestFinishedEvent.WaitOne(TM500MS, true));
                    svs_registerselftestevents(false);
                    if (dcloccurred || timeExpired)
                    {
                        if (dcloccurred) { svs_debugredmsg("SVS: Device Clear on Wait2"); }
                        else { svs_debugredmsg("SVS: Timeout on Wait2"); }
                        testresult = CalStatus.CALIBRATION_INCOMPLETE;
                    }
                    else { testresult = stData.testResult; }
                }
                // An incomplete run overrides the error count with 0x90 and writes no result file.
                // Any other outcome writes the file from stData.
                if (testresult == CalStatus.CALIBRATION_INCOMPLETE)
                {
                    SelfTestErrors = SelfTestFailed;
                }
                else
                {
                    svs_formselftestresult(filepath);
                }
            }

            calineffect = CalInEffect.NoCal;

            // Don't print out these any more
            if (hdm != HardwareModuleTypeEnum.ALL_SELF_TEST)
            {
                mts.Diagnostics.SelfTest.HardwareModuleTable[hdm] = false;
            }

            // The event is reset so the next run does not see a leftover signal.
            TestFinishedEvent.Reset();

            return SelfTestErrors;
        }

        //[CODEGEN_INTERNAL]
        // Subscribe/Unsubscribe from MT Events of Interest For TokenGenerator:
        private void svs_registerselftestevents(Boolean subscribe)
        {
            // Subscribe and unsubscribe must be paired. svs_perform_st_test unsubscribes on every
            // path that subscribed, so the handlers are not left attached across runs.
            if (subscribe)
            {
                mts.Diagnostics.SelfTest.IndividualTestStatusEvent += svs_IndividualTestStatusEvent;
                mts.Diagnostics.SelfTest.FinalSelfTestResultEvent += svs_FinalSelfTestResultEvent;
            }
            else
            {
                mts.Diagnostics.SelfTest.IndividualTestStatusEvent -= svs_IndividualTestStatusEvent;
                mts.Diagnostics.SelfTest.FinalSelfTestResultEvent -= svs_FinalSelfTestResultEvent;
            }
        }
        // SelfTest Event Callbacks:
        private void svs_IndividualTestStatusEvent(object sender, SelfTestEventArgs e)
        {
            try
            {
                // Each reported test is stored in stData in arrival order. svs_formselftestresult
                // later prints them in that same order.
                stData.addindTest(e.TestName, e.TestResult, e.TstValue, e.TstValue2, e.TstValue3, e.TstValue4, e.MaximumValueTestedAgainst, e.MinimumValueTestedAgainst);
                if (e.TestResult != CalStatus.OK) { ++SelfTestErrors; }
                ++selftestcount;
            }
            catch
            {
                // Any failure while recording is replaced by a generic exception raised on the
                // thread that raised the event.
                throw new Exception("SVS:Individual Self Test record error");
            }
        }
        private void svs_FinalSelfTestResultEvent(object sender, OneParamEventArg<CalStatus> e)
        {
            // The overall result is stored before the event is set, so the waiting thread reads
            // the final value as soon as it wakes.
            stData.testResult = e.Arg1;
            stData.testComplete = true;
            TestFinishedEvent.Set();
        }
        private void svs_formselftestresult(String filepath)
        {
            // The result file is overwritten as ASCII. Entries are separated by blank lines, and
            // the overall pass/fail line comes last.
            using (StreamWriter sout = new StreamWriter(filepath, false, System.Text.Encoding.ASCII))
            {
                int count = stData.indTestCount;
                indSelfTestData sdata = null;
                SelfTestNameEnum testName = SelfTestNameEnum.ADC;
                CalStatus testResult = CalStatus.FAILED;
                Double testValue = 0.0;
                Double testValue2 = 0.0;
                Double value3 = 0.0;
                Double value4 = 0.0;
                Double upperSpec = 0.0;
                Double lowerSpec = 0.0;
                String outputstr = "";
                String valstr;

                for (int i = 0; i < count; ++i)
                {
                    sdata = stData.getindTest(i);
                    testName = sdata.testName;
                    testResult = sdata.testResult;
                    testValue = sdata.testValue;
                    testValue2 = sdata.testValue2;
                    value3 = sdata.testValue3;
                    value4 = sdata.testValue4;
                    upperSpec = sdata.upperSpec;
                    lowerSpec = sdata.lowerSpec;
                    outputstr = "";
                    // The printout style and unit terminator are looked up in tables indexed by
                    // the test's enum value. They decide which of the three line formats below is
                    // used.
                    MTEnum.PrintoutType orient = DiagnosticConstants.SelfTestPrintoutType[(int)testName];
                    Terminator.TerminatorType terminator = DiagnosticConstants.SelfTestTerminator[(int)testName];

                    if (i != 0)
                    {
                        sout.WriteLine();
                    }
                    sout.WriteLine(DiagnosticConstants.SelfTestString[(int)testName]);

                    if (testResult == CalStatus.OK)
                    {
                        outputstr += "Test Passed.";
                    }
                    else
                    {
                        outputstr += "Test Failed.";
                    }

                    // Figure out what kind of line this should be:
                    switch (orient)
                    {
                        case MTEnum.PrintoutType.NOTEST:
                            {
                                sout.WriteLine(outputstr);
                                break;
                            }
                        // The SIMPLE style prints the raw value with default formatting and no
                        // units or spec line.
                        case MTEnum.PrintoutType.SIMPLE:
                            {
                                outputstr += "    Result: ";
                                outputstr += testValue.ToString();
                                sout.WriteLine(outputstr);
                                break;
                            }
                        case MTEnum.PrintoutType.COMPLEX:
                        default:
                            {
                                outputstr += "    Result: ";
                                outputstr += UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWPredefinedDecimalPlaces(testValue, terminator);
                                // Degree-type tests add their second value as a phase, rounded to
                                // 3 places. For example, 12.34567 prints as ", 12.346 deg".
                                if (terminator == AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.DEGREE)
                                {
                                    valstr = ", " + Math.Round(Convert.ToDecimal(testValue2), 3) + " deg";
                                    outputstr += valstr;
                                }
                                sout.WriteLine(outputstr);
                                outputstr = "Lower Spec: " + UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWPredefinedDecimalPlaces(lowerSpec, terminator);
                                valstr = "    Upper Spec: " + UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWPredefinedDecimalPlaces(upperSpec, terminator);

                                outputstr += valstr;
                                sout.WriteLine(outputstr);
                                break;
                            }
                    }
                }

                sout.WriteLine();

                // The overall line follows the final event's result, not the per-test counts. It
                // can therefore read "Passed" or "Failed" independently of SelfTestErrors.
                if (stData.testResult == CalStatus.OK)
                {
                    outputstr = "Self Test Passed";
                }
                else
                {
                    outputstr = "Self Test Failed";
                }
                sout.WriteLine(outputstr);
            }
        }
        #endregion

  

        /// <summary>
        /// Returns true when the external ports test set is on, or when the pair is PORT12. Any
        /// other case throws an exception naming the command, so the method never returns false.
        /// </summary>
        public Boolean svs_ImpedancePortPairNumberOfPortsValidation(ImpedancePortPair pair, string parameterLabel)
        {
            Boolean functionIsValid = false;

            if (mts.Configuration.IsExternalPortsTestSetOn == true)
            {
                functionIsValid = true;
            }
            else if (pair == ImpedancePortPair.PORT12)
            {
                functionIsValid = true;
            }
            else
            {
                throw new Exception(String.Format("Must select 'PORT12' if running Command '{0}' on a 2-port instrument.", parameterLabel));
            }
            return functionIsValid;
        }

      //[CODEGEN_API]
        public void svs_set_ImpedanceTransformPortPairDifferentialModeResistance(int channel, int port, double value)
        {
            string parameterLabel = "ImpedanceTransformPortPairDifferentialModeResistance";

            //Convert the passed in 'port' to an enumeration
            ImpedancePortPair pair = AC_MiddleTierPublic.Utilities.HelperClass.ConvertLegacyCalPortToImpedancePortPair(port);

            //Make sure the passed in port can be used with the test set configured
            if (svs_ImpedancePortPairNumberOfPortsValidation(pair, parameterLabel))
            {
                // Differential and common mode keep separate configurations for the same pair,
                // chosen here by the ImpedanceMode argument.
                AC_MiddleTierPublic.PostProcessing.IImpedanceTransformationPortPairConfiguration configuration = svs_appaccessptr(channel).ImpedanceTransformation.PortConfigurations.FindPortPairConfig(pair, ImpedanceMode.DIFFERENTIAL);
                configuration.Resistive = value;
            }
        }
        
      //[CODEGEN_API]
        public double svs_get_ImpedanceTransformPortPairDifferentialModeResistance(int channel, int port)
        {
            // Because the validator throws instead of returning false, callers never receive this
            // 0.0 default; they get the configured value or an exception.
            double result = 0.0;
            string parameterLabel = "ImpedanceTransformPortPairDifferentialModeResistance";

            //Convert the passed in 'port' to an enumeration
            ImpedancePortPair pair = AC_MiddleTierPublic.Utilities.HelperClass.ConvertLegacyCalPortToImpedancePortPair(port);

            //Make sure the passed in port can be used with the test set configured
            if (svs_ImpedancePortPairNumberOfPortsValidation(pair, parameterLabel))
            {
                AC_MiddleTierPublic.PostProcessing.IImpedanceTransformationPortPairConfiguration configuration = svs_appaccessptr(channel).ImpedanceTransformation.PortConfigurations.FindPortPairConfig(pair, ImpedanceMode.DIFFERENTIAL);
                result = configuration.Resistive;
            }

            return result;
        }

      //[CODEGEN_API]
        public void svs_set_ImpedanceTransformPortPairCommonModeResistance(int channel, int port, double value)
        {
            string parameterLabel = "ImpedanceTransformPortPairCommonModeResistance";

            //Convert the passed in 'port' to an enumeration
            ImpedancePortPair pair = AC_MiddleTierPublic.Utilities.HelperClass.ConvertLegacyCalPortToImpedancePortPair(port);

            //Make sure the passed in port can be used with the test set configured
            if (svs_ImpedancePortPairNumberOfPortsValidation(pair, parameterLabel))
            {
                // This is the same lookup as the differential setter, but in COMMON mode, so the
                // two resistances are stored independently.
                AC_MiddleTierPublic.PostProcessing.IImpedanceTransformationPortPairConfiguration configuration = svs_appaccessptr(channel).ImpedanceTransformation.PortConfigurations.FindPortPairConfig(pair, ImpedanceMode.COMMON);
                configuration.Resistive = value;
            }
        }
        
      //[CODEGEN_API]
        public double svs_get_ImpedanceTransformPortPairCommonModeResistance(int channel, int port)
        {
            double result = 0.0;
            string parameterLabel = "ImpedanceTransformPortPairCommonModeResistance";

            //Convert the passed in 'port' to an enumeration
            ImpedancePortPair pair = AC_MiddleTierPublic.Utilities.HelperClass.ConvertLegacyCalPortToImpedancePortPair(port);

            //Make sure the passed in port can be used with the test set configured
            if (svs_ImpedancePortPairNumberOfPortsValidation(pair, parameterLabel))
            {
                AC_MiddleTierPublic.PostProcessing.IImpedanceTransformationPortPairConfiguration configuration = svs_appaccessptr(channel).ImpedanceTransformation.PortConfigurations.FindPortPairConfig(pair, ImpedanceMode.COMMON);
                // Reads the common-mode resistance from the configuration that the setter above
                // writes to.
                result = configuration.Resistive;
            }

            return result;
        }
    }
}
