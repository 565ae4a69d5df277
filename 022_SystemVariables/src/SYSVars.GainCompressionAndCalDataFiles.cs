/*
 * Holds operator and device-label report settings, passes raw commands and reads to an instrument
 * address, and drives gain compression (GC) setup on channel 0. The GC flow starts with
 * svs_fillgcfreqarray, which stores a frequency list in mts.gpibData.gcFreqData. svs_do_lincal
 * then runs a linear power cal and a flatness cal, saves Frequencies.lpc and splits it into one
 * Frequency{n}.lpc per frequency. svs_set_spgct and svs_set_mfgct later tune to a list index, load
 * the matching file and read markers. The methods share mode and cal flags in mts.gpibData, and
 * svs_check_spgca_freqs throws unless isSPGCA is set and the frequency list is non-empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using CenterSpace.NMath.Core;
using System.Drawing.Imaging;
using System.Xml;
using System.IO;
using AC_MiddleTierPublic;

namespace SystemVariables
{
    public partial class SYSVars
    {
        /// <summary>
        /// EnableDutModSer becomes true only when turnon is true and DutModelSerial is non-empty.
        /// Every other case clears it, including turnon true with an empty serial string.
        /// </summary>
        private void svs_set_dutmodelserialstat(bool turnon)
        {
            // Testing the stored string first means a request to show an empty label falls through
            // to the clear at the end.
            if(mts.gpibData.DutModelSerial.Length > 0)
            {
                if (turnon)
                {
                    mts.gpibData.EnableDutModSer = true;
                    return;
                }
            }

            mts.gpibData.EnableDutModSer = false;
        }

        /// <summary>
        /// Stores the comment and derives its enable flag from the text: any non-empty string turns
        /// the comment on, and an empty string stores "" and turns it off.
        /// </summary>
        private void svs_set_operatorcomment(String userstring)
        {
            mts.gpibData.OperatorComment = userstring;
            // The flag is cleared before the length test so it ends false for an empty string
            // whatever it was before.
            mts.gpibData.EnableOpComment = false;
            if(userstring.Length > 0)
            {
                mts.gpibData.EnableOpComment = true;
            }
        }

        /// <summary>
        /// Same rule as the DUT model/serial setter: the comment can be enabled only when one is
        /// stored, and any other request disables it.
        /// </summary>
        private void svs_set_operatorcommentstat(bool turnon)
        {
            if (mts.gpibData.OperatorComment.Length > 0)
            {
                if (turnon)
                {
                    mts.gpibData.EnableOpComment = true;
                    return;
                }
            }

            mts.gpibData.EnableOpComment = false;
        }

        /// <summary>
        /// Stores the name and derives its enable flag from its length, so "" stores an empty name
        /// and disables it.
        /// </summary>
        private void svs_set_operatorname(String userstring)
        {
            mts.gpibData.OperatorName = userstring;
            mts.gpibData.EnableOpName = false;
            if (userstring.Length > 0)
            {
                mts.gpibData.EnableOpName = true;
            }
        }

        /// <summary>
        /// The name flag can turn on only when a non-empty name is already stored, so set the name
        /// before asking to show it.
        /// </summary>
        private void svs_set_operatornamestat(bool turnon)
        {
            if (mts.gpibData.OperatorName.Length > 0)
            {
                if (turnon)
                {
                    mts.gpibData.EnableOpName = true;
                    return;
                }
            }

            mts.gpibData.EnableOpName = false;
        }

        /// <summary>
        /// Each of the three selectors writes both print flags, so the result does not depend on
        /// which selector ran before. This one selects markers plus data.
        /// </summary>
        private void svs_enable_markertrace_data()
        {
            mts.gpibData.PrintMarkers = true;
            mts.gpibData.PrintData    = true;
        }

        /// <summary>
        /// Markers only.
        /// </summary>
        private void svs_enable_marker_data()
        {
            mts.gpibData.PrintMarkers = true;
            mts.gpibData.PrintData = false;
        }

        /// <summary>
        /// Data only.
        /// </summary>
        private void svs_enable_trace_data()
        {
            mts.gpibData.PrintMarkers = false;
            mts.gpibData.PrintData = true;
        }

        /// <summary>
        /// PassThruWrite takes the address and command from mts.gpibData, so both must be staged
        /// before the call.
        /// </summary>
        private void svs_send_dedicated_cmd(int address, String command)
        {
            mts.gpibData.GpibAddress = address;
            mts.gpibData.CommandString = command;
            mts.PassThruWrite();
        }

        /// <summary>
        /// Get a response string back from the generator.
        /// </summary>
        /// <param name="bytecount">Number of bytes to read back from the gpib.</param>
        /// <returns></returns>
        private string svs_receive_response(int address, int bytecount)
        {
            // The address is staged before PassThruRead, and the reply comes back through
            // gpibData.ResponseString rather than a return value.
            mts.gpibData.GpibAddress = address;
            mts.PassThruRead((uint)bytecount);
            // Returns whatever PassThruRead left in ResponseString.
            return mts.gpibData.ResponseString;
        }

        #region GainCompression

        /// <summary>
        /// Creates a string to be placed in the sweep plot giving the trace name.
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="trace"></param>
        /// <returns></returns>
        private string svs_create_tracedefstring(int channel, int trace)
        {
            string tracedef = "";
            string SourceAsString = "";
            string ReceiverAsString = "";
            IResponse widget;

            // The label is chosen only by the response's ParamName. The numerator and denominator
            // are read only for the ratio-style responses below.
            widget = svs_traceptr(channel, trace).Response;

            // S-parameter responses map to "Sxy", the two external inputs to EXT1/EXT2 and the
            // port powers to OPWR1/OPWR2. The user-defined and CW average power responses build
            // "numerator/denominator", and any other value falls back to its enum member name.
            switch (widget.ParamName)
            {
                case MTEnum.ResponseEnum.RespAmBm11:
                    {
                        tracedef = "S11";
                        break;
                    }
                case MTEnum.ResponseEnum.RespAmBm12:
                    {
                        tracedef = "S12";
                        break;
                    }
                case MTEnum.ResponseEnum.RespAmBm13:
                    {
                        tracedef = "S13";
                        break;
                    }
                case MTEnum.ResponseEnum.RespAmBm14:
                    {
                        tracedef = "S14";
                        break;
                    }
                case MTEnum.ResponseEnum.RespAmBm21:
                    {
                        tracedef = "S21";
                        break;
                    }
                case MTEnum.ResponseEnum.RespAmBm22:
                    {
                        tracedef = "S22";
                        break;
                    }
                case MTEnum.ResponseEnum.RespAmBm23:
                    {
                        tracedef = "S23";
                        break;
                    }
                case MTEnum.ResponseEnum.RespAmBm24:
                    {
                        tracedef = "S24";
                        break;
                    }
                case MTEnum.ResponseEnum.RespAmBm31:
                    {
                        tracedef = "S31";
                        break;
                    }
                case MTEnum.ResponseEnum.RespAmBm32:
                    {
                        tracedef = "S32";
                        break;
                    }
                case MTEnum.ResponseEnum.RespAmBm33:
                    {
                        tracedef = "S33";
                        break;
                    }
                case MTEnum.ResponseEnum.RespAmBm34:
                    {
                        tracedef = "S34";
                        break;
                    }
                case MTEnum.ResponseEnum.RespAmBm41:
                    {
                        tracedef = "S41";
                        break;
                    }
                case MTEnum.ResponseEnum.RespAmBm42:
                    {
                        tracedef = "S42";
                        break;
                    }
                case MTEnum.ResponseEnum.RespAmBm43:
                    {
                        tracedef = "S43";
                        break;
                    }
                case MTEnum.ResponseEnum.RespAmBm44:
                    {
                        tracedef = "S44";
                        break;
                    }
                case MTEnum.ResponseEnum.RespExtn1:
                    {
                        tracedef = "EXT1";
                        break;
                    }
                case MTEnum.ResponseEnum.RespExtn2:
                    {
                        tracedef = "EXT2";
                        break;
                    }
                case MTEnum.ResponseEnum.RespInputPort1Power:
                    {
                        tracedef = "OPWR1";
                        break;
                    }
                case MTEnum.ResponseEnum.RespInputPort2Power:
                    {
                        tracedef = "OPWR2";
                        break;
                    }
                // Example: Numerator SourceB2 and Denominator SourceA1 give "B2/A1", which the
                // final step turns into "-B2/A1-".
                case MTEnum.ResponseEnum.RespUserDefined:
                case MTEnum.ResponseEnum.RespAmBmCwAvgPower:
                case MTEnum.ResponseEnum.RespAmBmCwAvgInputPower:
                case MTEnum.ResponseEnum.RespAmBmCwAvgCompPwr:
                case MTEnum.ResponseEnum.RespAmBmCwAvgInputCompPwr:
                    {
                        SourceAsString   = svs_paramdef(widget.Numerator);
                        ReceiverAsString = svs_paramdef(widget.Denominator);
                        tracedef = SourceAsString + "/" + ReceiverAsString;
                        break;
                    }
                default:
                    {
                        // ToString yields the enum member name, so an unmapped response shows its
                        // identifier text.
                        tracedef = widget.ParamName.ToString();
                        break;
                    }
            }

            // Every label is framed with dashes. For example, RespAmBm21 becomes "-S21-".
            tracedef = "-" + tracedef + "-";
            return tracedef;
        }

        /// <summary>
        /// Converts the internal enummeration to a text sring.
        /// </summary>
        /// <param name="pd">Source or Receiver paramdef.</param>
        /// <returns></returns>
        private string svs_paramdef(MTEnum.ParamDefEnum pd)
        {
            // Unmapped values return "", so a ratio whose denominator is not in the table reads
            // like "B2/" in the trace label.
            string returnedvalue = "";

            switch (pd)
            {
                case MTEnum.ParamDefEnum.SourceA1:
                    {
                        returnedvalue = "A1";
                        break;
                    }
                case MTEnum.ParamDefEnum.SourceA2:
                    {
                        returnedvalue = "A2";
                        break;
                    }
                case MTEnum.ParamDefEnum.SourceA3:
                    {
                        returnedvalue = "A3";
                        break;
                    }
                case MTEnum.ParamDefEnum.SourceA4:
                    {
                        returnedvalue = "A4";
                        break;
                    }
                case MTEnum.ParamDefEnum.SourceB1:
                    {
                        returnedvalue = "B1";
                        break;
                    }
                case MTEnum.ParamDefEnum.SourceB2:
                    {
                        returnedvalue = "B2";
                        break;
                    }
                case MTEnum.ParamDefEnum.SourceB3:
                    {
                        returnedvalue = "B3";
                        break;
                    }
                case MTEnum.ParamDefEnum.SourceB4:
                    {
                        returnedvalue = "B4";
                        break;
                    }
                // NumDenom1 maps to "1", so a receiver divided by it reads, for example, "B2/1".
                case MTEnum.ParamDefEnum.NumDenom1:
                    {
                        returnedvalue = "1";
                        break;
                    }
                default:
                    {
                        break;
                    }
            }

            return returnedvalue;
        }

        /// <summary>
        /// Write the freqarray values into the gcFreqData array for gc.
        /// The values start at 0 and stop when a value in the list is -1.
        /// </summary>
        /// <param name="freqarray"></param>
        public void svs_fillgcfreqarray(List<double> freqarray)
        {
            // Copies values in order up to the first -1.0 and excludes it. For example, [1e9, 2e9,
            // -1, 3e9] stores [1e9, 2e9], and an empty list or one that starts with -1 leaves
            // gcFreqData empty, which svs_check_spgca_freqs later rejects.
            int n = freqarray.Count;
            double d = 0.0;

            // Cleared first so frequencies from an earlier call never survive into the new list.
            mts.gpibData.gcFreqData.Clear();

            // The d != -1.0 test ends the loop on the pass after the sentinel is read. The
            // comparison is exact, so only a value of exactly -1.0 stops it.
            for (int i = 0; i < n && d != -1.0; i++)
            {
                d = (double)freqarray[i];

                // Keeps the sentinel itself out of the stored list.
                if (d != -1.0)
                {
                    mts.gpibData.gcFreqData.Add((double)d);
                }
            }
        }
        /// <summary>
        /// Reset the gc setup of the channel.
        /// </summary>
        /// <param name="isexit">Set if exiting/resetting.</param>
        private void svs_resetgc(bool isexit)
        {
            // Puts channel 0 back to a baseline. The power sweep port is reset only in SPGCA or
            // SFGCA mode, while the attenuator, limits, markers, CW mode and channel hold are
            // reset in every case. Sweep type and mode flags change only when isexit is set.
            int maxwin;

            // These three resets drop any correction that selecting a frequency had applied, so
            // nothing from the last index stays active.
            mts.gpibData.isCtnSent = false;
            mts.gpibData.gcCorrectionisOK = false;
            mts.gpibData.coeffActive = FComplexOne;
            /*
             * Only reset the first SourcePowerSweep port.
             * This port has be fixed to the A1 power sweep port and should be talked to as such.
             */
            if (mts.gpibData.isSPGCA || mts.gpibData.isSFGCA)
            {
                /* Reset CW power stop; then clear the LPC. */
                svs_pswpportptr(0, 1).StartPower = (float)-20.0;
                // Each property write in this method is followed by its own svs_commit before the
                // next setting is written.
                svs_commit();

                // Stop power and the hold power both come from the configured default source
                // power, while start power is fixed at -20.
                svs_pswpportptr(0, 1).StopPower = (float)mts.Configuration.DfltSrcPower;
                svs_commit();

                mts.HoldSetup.HoldCondition.HoldPower = (float)mts.Configuration.DfltSrcPower;
                // CW power copies the start power that was just written, which is -20 after the
                // step above.
                svs_pswpportptr(0, 1).SinglePowerValue = svs_pswpportptr(0, 1).StartPower;
                svs_commit();

                // The linear sweep point count is reset to the TM50MS constant.
                svs_channelptr(0).CurrentApplication.AppAccessPoint.LinearPowerSweep.NumPoints = TM50MS;
                svs_commit();

                // Compression point on trace 0 of channel 0 goes back to 1.0.
                svs_traceptr(0, 0).GainCompression.GainCompressionPt = (float)1.0;
                svs_commit();

                svs_pswpportptr(0, 1).PowerOffset = (float)0.0;
                svs_commit();

                // Linear power correction is switched off for channel 0, port 1, before CW power
                // is turned off.
                svs_setlincalon(0, 1, false);
                svs_commit();

                /* Similar to manual source mode,
                 * turn off CW power so that the start power can be reset.
                 * This is done do all mods.
                 */
                svs_pswpportptr(0, 1).IsSinglePowerOn = false;
                svs_commit();
            }

            // Written only when nonzero, so no commit happens when the attenuator is already at 0.
            if (svs_pswpportptr(0, 1).Attenuation.RefAttenuator != 0)
            {
                svs_pswpportptr(0, 1).Attenuation.RefAttenuator = 0;
                svs_commit();
            }

            // Traces are visited from 1 to NumberOfDisplayTrace inclusive, and each has its simple
            // limit and markers 1 and 2 turned off.
            maxwin = svs_channelptr(0).CurrentApplication.TraceCollection.NumberOfDisplayTrace;
            for (int t = 1; t <= maxwin; t++)
            {
                try
                {
                    // Each step sits in its own try block, so a trace without a limit or a marker
                    // does not stop the reset of the rest.
                    svs_turn_simplelimit(0, t, 1, 0);
                }
                catch (Exception)
                {
                    /* Do nothing. */
                }

                try
                {
                    // IsOn is read before writing so a commit is sent only when the marker
                    // actually changes.
                    if (svs_markerptr(0, t, 1).IsOn)
                    {
                        svs_markerptr(0, t, 1).IsOn = false;
                        svs_commit();
                    }
                }
                catch (Exception)
                {
                    /* Do nothing. */
                }

                try
                {
                    if (svs_markerptr(0, t, 2).IsOn)
                    {
                        svs_markerptr(0, t, 2).IsOn = false;
                        svs_commit();
                    }
                }
                catch (Exception)
                {
                    /* Do nothing. */
                }
            }

            /* Restore the CW Freq to off for everything. */
            svs_channelptr(0).CurrentApplication.LinearFrequencySweep.CwMode.IsCwOn = false;
            svs_commit();

            /* Contiunue the channel in case it ws halted. */
            svs_channelptr(0).Hold.ContinueChannel();
            svs_commit();

            // Only an exit returns the channel to SweptSpan and clears the GC flags. A plain reset
            // leaves the mode flags set so GC can be set up again.
            if (isexit)
            {
                svs_channelptr(0).CurrentApplication.SweepType = MTEnum.SweepTypeEnum.SweptSpan;
                svs_commit();

                svs_clear_gcflags();
            }

            // Closing commit.
            svs_commit();
        }

        /// <summary>
        /// Set all gc flags into their initial state.
        /// </summary>
        public void svs_clear_gcflags()
        {
            // Resets the single-port mode flags, discrete fill and the active correction. isSFGCA,
            // isMFGCT, isLincalExist and isNormS21 are left as they are.
            mts.gpibData.isSPGCA = false;
            mts.gpibData.isSPGCT = false;
            mts.gpibData.isSPAMPMT = false;
            mts.gpibData.AllowDiscreteFill = false;
            mts.gpibData.gcCorrectionisOK = false;
            mts.gpibData.coeffActive = FComplexOne;
            mts.gpibData.isCtnSent = false;
        }

        /// <summary>
        /// Path for SPGCA LPC file.
        /// </summary>
        /// <returns></returns>
        public string svs_lpcpath()
        {
            // TempPath is concatenated directly, so it must already end with a directory
            // separator.
            return mts.SystemPath.TempPath + "Frequencies.lpc";
        }

        /// <summary>
        /// Path for FPC files.
        /// </summary>
        /// <returns></returns>
        public string svs_fpcpath()
        {
            // The file name depends on the current mode flags, and isSPGCA wins when both SPGCA
            // and SFGCA are set. The delete and save calls both resolve the path through here, so
            // the flags must not change between them.
            string name;

            if (mts.gpibData.isSPGCA)
            {
                name = "Coefficients.fpc";
            }
            else if (mts.gpibData.isSFGCA)
            {
                name = "Coefficient2.fpc";
            }
            else
            {
                name = "Coefficient1.fpc";
            }

            return mts.SystemPath.TempPath + name;
        }

        /// <summary>
        /// Startup an SPGCA but do the cal based on Discrete. This converts to SPGCT at the end.
        /// Ususally called from the GPIB interface.
        /// </summary>
        /// <returns></returns>
        private int svs_do_lincal()
        {
            // Returns a CalStatus cast to int. It is CalOK only when both the linear power cal and
            // the flatness cal pass, otherwise it is the status of whichever cal failed first. It
            // throws before changing anything if the channel is not in SPGCA with frequencies set.
            MTEnum.SweepTypeEnum sweepold;
            MTEnum.CalStatus returnval = MTEnum.CalStatus.CalOK;

            /* Check that the active channel is setup for GC. (SPGCA) */
            svs_check_spgca_freqs();
            // The sweep type is saved so it can be restored after the cal is forced to Discrete.
            sweepold = svs_channelptr(0).CurrentApplication.SweepType;

            /* This is a hack. We want to cal on discrete but figured out that the system likes swept a little better. */
            mts.gpibData.AllowDiscreteFill = true;

            /* Clear out the cal if it already exists. */
            svs_clear_lincal();
            // Both cal files and their exist flags are cleared before calibrating, so a failed cal
            // leaves no file behind from an earlier run.
            svs_clear_fpccal();

            // The cal runs on channel 0, port 1, in Discrete sweep while AllowDiscreteFill is set.
            svs_channelptr(0).CurrentApplication.SweepType = MTEnum.SweepTypeEnum.Discrete;
            returnval = svs_lincal(0, 1);

            /* If no errors after the cal, then set stuff up to start the gc. */
            if (returnval == MTEnum.CalStatus.CalOK)
            {
                /* Save to the LPC file. */
                svs_pswpportptr(0, 1).LinearPowerCal.SaveCal(svs_lpcpath());
                // After Frequencies.lpc is saved, it is split into the per-frequency files that
                // svs_set_sweptpwrfreqindex loads later.
                svs_createcwcaldatafiles();
                // isLincalExist is set only after both files are written, and svs_getlincalelement
                // and svs_set_spgct test this flag.
                mts.gpibData.isLincalExist = true;
            }

            // Discrete fill and the sweep type are restored whether the cal passed or failed.
            mts.gpibData.AllowDiscreteFill = false;
            svs_channelptr(0).CurrentApplication.SweepType = sweepold;
            svs_commit();

            /* Try the FPC if the Lincal was ok. */
            if (returnval == MTEnum.CalStatus.CalOK)
            {
                /* 
                * Needs to be set 10 or more< than the scpgca uses at test.
                * For the normalized measurement you need multiple readings @ the same power,
                * so the top some value has to be higher than where you set it.
                * You need to do the FPC at the same 10dB higher level as where you set the test,
                * so that its the same measurement path (in a scpgca).
                */
                svs_portptr(0, 1).FlatTestPort.TargetPower =
                    (float)svs_pswpportptr(0, 1).StopPower - svs_get_offset();
                svs_commit();

                // The flatness target set just above is the stop power minus svs_get_offset. For
                // example, a stop power of 5 and an offset of 10 give a target of -5.
                returnval = svs_fpccal(0, 1);
                if (returnval == MTEnum.CalStatus.CalOK)
                {
                    // Saved under the mode-dependent name from svs_fpcpath, and the exist flag is
                    // set only on success.
                    svs_portptr(0, 1).FlatTestPort.SaveCal(svs_fpcpath());
                    svs_set_isFlatCalExist(true);
                }
            }

            // CalStatus is returned as its underlying int.
            return (int)returnval;
        }

        /// <summary>
        /// Check that the channel is setup for GC. (SPGCA)
        /// </summary>
        private void svs_check_spgca_freqs()
        {
            // Passes only when gcFreqData has at least one entry and isSPGCA is set, and otherwise
            // throws a single message that covers both causes.
            bool result = true;
            int size = 0;

            /* This means the array exists and has a Count. */
            try
            {
                // Any exception while reading Count, for example from a missing list, counts as a
                // failed check.
                size = mts.gpibData.gcFreqData.Count;

                if (size <= 0)
                {
                    result = false;
                }
            }
            catch (Exception)
            {
                result = false;
            }

            /* Also need to check to see if the instrument is in SPGCA. */
            if (!mts.gpibData.isSPGCA)
            {
                result = false;
            }

            if (!result)
            {
                throw new Exception("SVS:Must be in SPGCA and Frequencies set");
            }
        }

        /// <summary>
        /// Delete the LPC file if it exists.
        /// </summary>
        private void svs_clear_lincal()
        {
            // The flag is cleared even when there is no file to delete.
            mts.gpibData.isLincalExist = false;

            if (File.Exists(svs_lpcpath()))
            {
                File.Delete(svs_lpcpath());
            }
        }

        /// <summary>
        /// Delete all Flat Cal Coeff files. (FPC)
        /// </summary>
        private void svs_clear_fpccal()
        {
            // Which FPC file gets deleted depends on the mode flags at the time of the call,
            // through svs_fpcpath.
            svs_set_isFlatCalExist(false);

            if (File.Exists(svs_fpcpath()))
            {
                File.Delete(svs_fpcpath());
            }
        }

        /// <summary>
        /// Get an LPC element.
        /// </summary>
        /// <param name="xmlfield">Enummeration for xml field located in LPC file.</param>
        /// <returns></returns>
        public int svs_getlincalelement(int xmlfield)
        {
            // Reads one integer element from Frequencies.lpc. The integer is cast to
            // XMLFieldsEnum, and that member's name is the tag searched for. The method returns 0
            // when no cal exists, the file is missing, the tag is absent or the text is not an
            // integer, so a real 0 cannot be told apart from a failure.
            int value = 0;
            FileStream fs = null;
            string filename = "";
            string temp = "";
            XmlReader reader;
            // The tag name is fixed before any file check, so the enum cast happens even when the
            // method then returns 0.
            string keyword = ((XMLFieldsEnum)xmlfield).ToString();

            if (mts.gpibData.isLincalExist)
            {
                if (File.Exists(svs_lpcpath()))
                {
                    try
                    {
                        filename = svs_lpcpath();
                        // The file is shared for reading and rewound to the start before the
                        // reader is created.
                        using (fs = new FileStream(filename, FileMode.OpenOrCreate, FileAccess.Read, FileShare.Read))
                        {
                            fs.Position = 0;

                            using (reader = XmlReader.Create(fs))
                            {
                                // When the tag is missing, the reader ends at end of file and the
                                // following content read throws, which the catch turns into 0.
                                reader.ReadToFollowing(keyword);
                                temp = reader.ReadElementContentAsString().Trim();
                                // Convert.ToInt32 accepts only whole numbers here, so text such as
                                // "1.5" also ends in the catch.
                                value = Convert.ToInt32(temp);
                            }
                        }
                    }
                    catch (Exception)
                    {
                        value = 0;
                    }
                }
            }

            return value;
        }

        /// <summary>
        /// Convert LPC file to output. Powers and freq. are output as discretes by the generator.
        /// </summary>
        private void svs_createcwcaldatafiles()
        {
            // Splits Frequencies.lpc into Frequency0.lpc through Frequency{n-1}.lpc, each holding
            // one frequency's power offset table. For example, NumFreqPts = 3 writes three files.
            VSXMLData xmlData = new VSXMLData();

            if (File.Exists(svs_lpcpath()))
            {
                svs_loadCalDataFile(svs_lpcpath(), xmlData);

                string filename;
                // NumFreqPts is stored as text by the loader and converted here. Non-numeric text
                // throws from this method.
                int howmany = Convert.ToInt32(xmlData.NumFreqPts);

                // Master has a max of 10 freq.
                if (howmany >= 0 && howmany <= 10)
                {
                    for (int f = 0; f < howmany; f++)
                    {
                        // This naming must match the path that svs_set_sweptpwrfreqindex builds to
                        // load the file.
                        filename = mts.SystemPath.TempPath + "Frequency" + f.ToString() + ".lpc";
                        svs_saveSingleCalDataFile(filename, f, xmlData);
                    }
                }
            }
        }

        /// <summary>
        /// Load the LPC file. This is the file that is used by the system to pre load
        /// the generator with the LPC.
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="xmlData"></param>
        private void svs_loadCalDataFile(String filename, VSXMLData xmlData)
        {
            // A forward-only pass that copies known element texts into xmlData. The TimeStamp and
            // PowerOffsetTable elements get their own inner loops, and the pass stops at the first
            // end tag the outer loop lands on, which is the root's closing tag because each child
            // is read whole.
            string currentname = "";
            bool done = false;
            bool skipread = false;
            // DtdProcessing.Prohibit makes a file that contains a DTD raise an XmlException
            // instead of being processed.
            XmlTextReader reader = new XmlTextReader(filename);
            reader.DtdProcessing = DtdProcessing.Prohibit;
            // Both tables are cleared so loading again does not append to data from an earlier
            // load.
            xmlData.FreqTable.Clear();
            xmlData.OffsetTable.Clear();

            // After ReadElementContentAsString the reader already sits on the next node, and the
            // Read at the top of the loop then steps past that node. This relies on whitespace
            // between elements, as in the indented files CreateXMLFile writes.
            while (!done)
            {
                // The loop has no end-of-file test of its own and depends on meeting the root's
                // end tag.
                reader.Read();
                XmlNodeType nodeType = reader.NodeType;
                switch (nodeType)
                {
                    case XmlNodeType.Element:
                        switch (reader.Name)
                        {
                            case "ChannelNum":
                                // Every field is kept as raw text, and conversion happens where it
                                // is used, for example Convert.ToInt32 on PowerPoints and
                                // NumFreqPts.
                                xmlData.ChannelNum = reader.ReadElementContentAsString();
                                break;
                            case "PortNum":
                                xmlData.PortNum = reader.ReadElementContentAsString();
                                break;
                            case "TargetStartPower":
                                xmlData.TargetStartPower = reader.ReadElementContentAsString();
                                break;
                            case "TargetStopPower":
                                xmlData.TargetStopPower = reader.ReadElementContentAsString();
                                break;
                            case "NumFreqPts":
                                xmlData.NumFreqPts = reader.ReadElementContentAsString();
                                break;
                            case "PowerPoints":
                                xmlData.PowerPoints = reader.ReadElementContentAsString();
                                break;
                            case "StartPower":
                                xmlData.StartPower = reader.ReadElementContentAsString();
                                break;
                            case "StopPower":
                                xmlData.StopPower = reader.ReadElementContentAsString();
                                break;
                            case "SourceAtten":
                                xmlData.SourceAtten = reader.ReadElementContentAsString();
                                break;
                            case "PowerOffset":
                                xmlData.PowerOffset = reader.ReadElementContentAsString();
                                break;
                            case "TimeStamp":
                                // The inner loop reads the six date and time children until
                                // TimeStamp's own end tag, and other child names are ignored.
                                skipread = false;
                                while (!skipread)
                                {
                                    reader.Read();
                                    nodeType = reader.NodeType;
                                    switch (nodeType)
                                    {
                                        case XmlNodeType.Element:
                                            currentname = reader.Name;
                                            switch (currentname)
                                            {
                                                case "Year":
                                                    xmlData.Year = reader.ReadElementContentAsString();
                                                    break;
                                                case "Month":
                                                    xmlData.Month = reader.ReadElementContentAsString();
                                                    break;
                                                case "Day":
                                                    xmlData.Day = reader.ReadElementContentAsString();
                                                    break;
                                                case "Hour":
                                                    xmlData.Hour = reader.ReadElementContentAsString();
                                                    break;
                                                case "Minute":
                                                    xmlData.Minute = reader.ReadElementContentAsString();
                                                    break;
                                                case "Second":
                                                    xmlData.Second = reader.ReadElementContentAsString();
                                                    break;
                                                default:
                                                    break;
                                            }
                                            break;
                                        case XmlNodeType.EndElement:
                                            skipread = true;
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                break;
                            case "LPC_Version":
                                xmlData.LPC_Version = reader.ReadElementContentAsString();
                                break;
                            case "PowerOffsetTable":
                                skipread = false;
                                // The first attribute by position is taken as the table's
                                // frequency. Each PowerOffsetTable adds one frequency, and its
                                // PowerIndex values are appended to one flat OffsetTable, so table
                                // k's values follow those of tables 0 to k-1. For example, 3
                                // tables of 5 points give 15 offsets, and table 1 holds indices 5
                                // to 9.
                                xmlData.FreqTable.Add(reader.GetAttribute(0));
                                while (!skipread)
                                {
                                    reader.Read();
                                    switch (reader.NodeType)
                                    {
                                        case XmlNodeType.Element:
                                            currentname = reader.Name;
                                            // Any child whose name contains PowerIndex is taken in
                                            // document order. The number in the name is not used
                                            // for position.
                                            if (currentname.Contains("PowerIndex"))
                                            {
                                                xmlData.OffsetTable.Add(reader.ReadElementContentAsString());
                                            }
                                            break;
                                        case XmlNodeType.EndElement:
                                            skipread = true;
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                break;
                            case "Checksum":
                                xmlData.Checksum = reader.ReadElementContentAsString();
                                break;
                            default:
                                break;
                        }
                        break;
                    case XmlNodeType.EndElement:
                        // Reaching an end tag at this level, the root's, ends parsing.
                        done = true;
                        break;
                    default:
                        break;
                }
            }
            reader.Close();
        }

        /// <summary>
        /// Based on the LPC file, create a file which will be used to produce a CW lpc.
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="freqindex"></param>
        /// <param name="xmlData"></param>
        private void svs_saveSingleCalDataFile(string filename, int freqindex, VSXMLData xmlData)
        {
            // Writes an LPC document with the same fields as the source, but NumFreqPts is forced
            // to 1 and only the offset table for freqindex is written. PowerPoints must parse as
            // an integer.
            int howmanypts = Convert.ToInt32(xmlData.PowerPoints);

            XmlTextWriter tw = CreateXMLFile(filename);
            // The XML comment records when this file was written. The TimeStamp element below
            // copies the source cal's time instead.
            tw.WriteComment("Cal saved on: " + DateTime.Now.ToString());
            tw.WriteStartElement("HardwareCal");
            // CalType, PC_Version and DSP_Version become attributes on the HardwareCal root.
            tw.WriteStartAttribute("CalType");
            tw.WriteValue("LinearPowerCal");
            tw.WriteEndAttribute();
            tw.WriteStartAttribute("PC_Version");
            tw.WriteValue(mts.Configuration.VersionNumber);
            tw.WriteEndAttribute();
            tw.WriteStartAttribute("DSP_Version");
            tw.WriteValue(mts.Configuration.DSPVersionNumber);
            tw.WriteEndAttribute();
            tw.WriteComment("Note all units are in MKS.");
            WriteXMLElementString("ChannelNum", xmlData.ChannelNum, tw);
            WriteXMLElementString("PortNum", xmlData.PortNum, tw);
            WriteXMLElementString("TargetStartPower", xmlData.TargetStartPower, tw);
            WriteXMLElementString("TargetStopPower", xmlData.TargetStopPower, tw);
            // Each split file describes one frequency, so the count is written as "1" no matter
            // what the source held.
            WriteXMLElementString("NumFreqPts", "1", tw);
            WriteXMLElementString("PowerPoints", xmlData.PowerPoints, tw);
            WriteXMLElementString("StartPower", xmlData.StartPower, tw);
            WriteXMLElementString("StopPower", xmlData.StopPower, tw);
            WriteXMLElementString("SourceAtten", xmlData.SourceAtten, tw);
            WriteXMLElementString("PowerOffset", xmlData.PowerOffset, tw);
            tw.WriteStartElement("TimeStamp");
            WriteXMLElementString("Year", xmlData.Year, tw);
            WriteXMLElementString("Month", xmlData.Month, tw);
            WriteXMLElementString("Day", xmlData.Day, tw);
            WriteXMLElementString("Hour", xmlData.Hour, tw);
            WriteXMLElementString("Minute", xmlData.Minute, tw);
            WriteXMLElementString("Second", xmlData.Second, tw);
            tw.WriteEndElement();
            WriteXMLElementString("LPC_Version", xmlData.LPC_Version, tw);
            tw.WriteStartElement("PowerOffsetTable");
            // Throws ArgumentOutOfRangeException when the source had fewer tables than freqindex +
            // 1.
            tw.WriteAttributeString("Freq", xmlData.FreqTable[freqindex]);
            /* Offset table data begins after powerpoints number of entries have passed.*/
            for (int i = 0; i < howmanypts; i++)
            {
                // Offsets are indexed as i + PowerPoints * freqindex and renumbered from 0. For
                // example, with 5 points and freqindex 2, entries 10 to 14 are written as
                // PowerIndex0 to PowerIndex4.
                WriteXMLElementString("PowerIndex" + i.ToString(), xmlData.OffsetTable[i + (howmanypts * freqindex)], tw);
            }
            tw.WriteEndElement();
            WriteXMLElementString("Checksum", xmlData.Checksum, tw);
            // WriteEndDocument closes every element still open, which includes the HardwareCal
            // root that is never ended explicitly.
            tw.WriteEndDocument();
            tw.Close();
        }

        /// <summary>
        /// Helper function to create an xml file.
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private XmlTextWriter CreateXMLFile(String fileName)
        {
            // Returns a writer that has already emitted the XML declaration, and the caller must
            // write the content and close it.
            FileAttributes attributes;

            if (File.Exists(fileName))
            {
                attributes = File.GetAttributes(fileName);
                // The read-only flag is cleared only when ReadOnly is the file's sole attribute.
                // Any other combination of attributes is left as is.
                if (attributes == FileAttributes.ReadOnly)
                {
                    File.SetAttributes(fileName, FileAttributes.Normal);
                }
            }
            // A null encoding makes XmlTextWriter write UTF-8 and leave the encoding out of the
            // declaration.
            XmlTextWriter tw = new XmlTextWriter(fileName, null);
            tw.Formatting = Formatting.Indented;
            tw.Indentation = 3;
            // With Namespaces off the writer does not process namespace prefixes.
            tw.Namespaces = false;
            tw.WriteStartDocument();
            return tw;
        }
        /// <summary>
        /// Writes one element whose text is the given value, which WriteValue escapes.
        /// </summary>
        private void WriteXMLElementString(string ElementName, string value, XmlTextWriter tw)
        {
            tw.WriteStartElement(ElementName);
            tw.WriteValue(value);
            tw.WriteEndElement();
        }
        /// <summary>
        /// Set the files 1 - 3 for the trace. s11, s22, s12/s21 in the correct order when multi-trace.
        /// Only do this when the files are all loaded.
        /// </summary>
        /// <param name="memmath">Load memory data.</param>
        public void svs_do_nrms(bool memmath)
        {
            // Sets up data-minus-memory display and self-normalization on traces 2 to 4 of channel
            // 0, and then sets the active trace. SFGCA uses fixed traces 2 and 3. Other modes use
            // isNormS21 to decide which of traces 3 and 4 plays each role, and with memmath false
            // only the normalization flags and the active trace change.
            int s1 = 3,
                s2 = 4;

            /* Start of Mixer S21 is stored in position 2. */
            if (mts.gpibData.isSFGCA)
            {
                // With memmath set, traces 2 and 3 each store to memory, subtract memory and show
                // data with memory.
                if (memmath)
                {
                    // One sweep runs before storing, so memory holds a trace taken with the
                    // current settings.
                    svs_trswfs(1);
                    /* Do the magnitude of S21. */
                    svs_traceptr(0, 2).StoreTraceToMemory();
                    svs_commit();

                    svs_traceptr(0, 2).TraceMath.DataMemOperationType = MTEnum.MathOperationEnum.DataMinusMemory;
                    svs_commit();

                    svs_traceptr(0, 2).ViewTraceMode = MTEnum.ViewTraceEnum.DataAndMemoryToWindow;
                    svs_commit();

                    /* Do the magnitude of S11. */
                    svs_traceptr(0, 3).StoreTraceToMemory();
                    svs_commit();

                    svs_traceptr(0, 3).TraceMath.DataMemOperationType = MTEnum.MathOperationEnum.DataMinusMemory;
                    svs_commit();

                    svs_traceptr(0, 3).ViewTraceMode = MTEnum.ViewTraceEnum.DataAndMemoryToWindow;
                    svs_commit();

                }
                /*
                 * There are only two traces.
                 * For single port measurements only two traces are used.
                 */
                svs_traceptr(0, 2).GainCompression.SelfNormalize = true;
                // Trace 4 is left without self-normalization in this mode.
                svs_traceptr(0, 3).GainCompression.SelfNormalize = true;
                svs_traceptr(0, 4).GainCompression.SelfNormalize = false;
                // The SFGCA branch ends here and never reaches the isNormS21 trace swap below.
                svs_channelptr(0).CurrentApplication.TraceCollection.ActiveTraceNum = MTEnum.TraceEnum.TraceThree;
                svs_commit();

                return;
            }


            /*
             * In case were in manual mod mode.
             * Often only s21 is done, but may be s11, mixers have two s21.
             */
            if (mts.gpibData.isNormS21)
            {
                // isNormS21 gives s1 = 3 and s2 = 4, and otherwise the two trace numbers swap.
                s1 = 3;
                s2 = 4;
            }
            else
            {
                s1 = 4;
                s2 = 3;
            }

            if (memmath)
            {
                /* Sometimes you get here while using an old SPGCT step. */
                mts.gpibData.closestIndex = 0;

                /*
                 * still on single port GC measurements.
                 * I may want to turn off the self-normalization when moving to an mm2 file.
                 */
                svs_set_spgct(4, false);
                // One sweep at the newly tuned frequency runs before trace 2 is stored to memory.
                svs_trswfs(1);

                /* Do the magnitude of S22. */
                svs_traceptr(0, 2).StoreTraceToMemory();
                svs_commit();

                svs_traceptr(0, 2).TraceMath.DataMemOperationType = MTEnum.MathOperationEnum.DataMinusMemory;
                svs_commit();

                svs_traceptr(0, 2).ViewTraceMode = MTEnum.ViewTraceEnum.DataAndMemoryToWindow;
                svs_commit();


                /*
                 * Only do the below if I'm not just using S21.
                 */
                if (!mts.gpibData.isNormS21)
                {
                    /* Do the magnitude of S12/S12. */
                    svs_traceptr(0, s1).StoreTraceToMemory();
                    svs_commit();

                    svs_traceptr(0, s1).TraceMath.DataMemOperationType = MTEnum.MathOperationEnum.DataMinusMemory;
                    svs_commit();

                    svs_traceptr(0, s1).ViewTraceMode = MTEnum.ViewTraceEnum.DataAndMemoryToWindow;
                    svs_commit();

                    /* Do the magnitude of S11. */
                    svs_traceptr(0, s2).StoreTraceToMemory();
                    svs_commit();

                    svs_traceptr(0, s2).TraceMath.DataMemOperationType = MTEnum.MathOperationEnum.DataMinusMemory;
                    svs_commit();

                    svs_traceptr(0, s2).ViewTraceMode = MTEnum.ViewTraceEnum.DataAndMemoryToWindow;
                    svs_commit();
                }
            }

            // Trace 2 and trace s1 self-normalize, and trace s2 does not.
            svs_traceptr(0, 2).GainCompression.SelfNormalize = true;
            svs_traceptr(0, s1).GainCompression.SelfNormalize = true;
            svs_traceptr(0, s2).GainCompression.SelfNormalize = false;
            // The enum value is the trace number minus 1. For example, s1 = 3 gives (TraceEnum)2,
            // and svs_set_mfgct reverses this by adding 1 to ActiveTraceNum.
            svs_channelptr(0).CurrentApplication.TraceCollection.ActiveTraceNum =
                    (MTEnum.TraceEnum)(s1 - 1);
            svs_commit();
        }

        /// <summary>
        /// Snaps a requested frequency to an entry of gcFreqData and tunes to it. This happens only
        /// in SPGCT, SPAMPMT or MFGCT mode with a linear cal that exists and is on, and otherwise
        /// the input comes back unchanged. The search assumes an ascending list, and an empty list
        /// throws at the first comparison.
        /// </summary>
        private double svs_set_sweptpwrfreq(int channel, double frequency)
        {
            int l = 0;
            int u = 0;
            // A tolerance of 0.1, in the list's units, lets a value just past an entry still count
            // as that entry.
            double tol = 0.1;
            double midf = 0.0;
            bool found = false;

            /* Can't use this type of math for linear cal. */
            if (mts.gpibData.isSPGCT || mts.gpibData.isSPAMPMT || mts.gpibData.isMFGCT)
            {
                if (mts.gpibData.isLincalExist && mts.gpibData.isLincalOn)
                {
                    u = mts.gpibData.gcFreqData.Count - 1;

                    // Values at or below the first entry plus tolerance snap to index 0, and
                    // values at or above the last minus tolerance snap to the last index.
                    if (frequency <= mts.gpibData.gcFreqData[0] + tol)
                    {
                        l = 0;
                    }
                    else if (frequency >= mts.gpibData.gcFreqData[u] - tol)
                    {
                        l = u;
                    }
                    else
                    {
                        // The scan finds the first entry at or above the request, within
                        // tolerance, between indices 1 and u.
                        l = 1;
                        found = false;

                        while (!found && l < u)
                        {
                            if (frequency <= mts.gpibData.gcFreqData[l] + tol)
                            {
                                found = true;
                            }
                            else
                            {
                                l++;
                            }
                        }

                        // The midpoint decides between entry l and entry l - 1. Example with
                        // [1000, 2000, 3000]: 1400 finds l = 1, the midpoint is 1500, 1400 <
                        // 1499.9 gives l = 0, and the result is 1000. 1600 stays at l = 1 and
                        // gives 2000.
                        midf = (double)0.5 * (mts.gpibData.gcFreqData[l] + mts.gpibData.gcFreqData[l - 1]);

                        // A request within tolerance of the midpoint keeps the upper entry.
                        if (frequency < midf - tol)
                        {
                            l--;
                        }
                    }

                    // The returned frequency is the list entry chosen, not the value requested.
                    frequency = svs_set_sweptpwrfreqindex(channel, l, 4);
                }
            }
            // Without an active linear cal the input frequency is returned unchanged.
            return frequency;
        }

        /// <summary>
        /// Selects gcFreqData[index] as the working frequency. It sets closestIndex and the
        /// matching coeffET21 correction, writes FrequencyUsed, loads Frequency{index}.lpc when
        /// that file exists and runs two sweeps. It returns 0.0 and changes nothing when the mode
        /// or cal test fails.
        /// </summary>
        private double svs_set_sweptpwrfreqindex(int channel, int index, int which)
        {
            string path;
            double frequency = 0.0;

            // which = 4 passes the mode test without any mode flag set, but a linear cal that
            // exists and is on is still required.
            if (mts.gpibData.isSPGCT || mts.gpibData.isSPAMPMT || mts.gpibData.isMFGCT ||
                    4 == which)
            {
                if (mts.gpibData.isLincalExist && mts.gpibData.isLincalOn)
                {
                    // Out-of-range indices are clamped. For example, -1 becomes 0, and 5 with
                    // three frequencies becomes 2.
                    if (index < 0)
                    {
                        index = 0;
                    }
                    else if (index >= mts.gpibData.gcFreqData.Count)
                    {
                        index = mts.gpibData.gcFreqData.Count - 1;
                    }

                    // closestIndex records the selection, and svs_set_spgct reads it back when it
                    // is not initializing.
                    mts.gpibData.closestIndex = index;
                    frequency = mts.gpibData.gcFreqData[index];
                    // coeffET21 must have at least as many entries as gcFreqData, since both are
                    // read with the same index.
                    mts.gpibData.coeffActive = mts.gpibData.coeffET21[index];
                    mts.gpibData.gcCorrectionisOK = true;
                    /*
                     * This should be only called when AllowDiscreteFill is
                     * temporarily reset in the cal process.
                     */
                    svs_appaccessptr(channel).LinearPowerSweep.FrequencyUsed = frequency;
                    svs_commit();

                    /* Check for LPC to avoid an exception since there is no global flag. */
                    path = mts.SystemPath.TempPath + "Frequency" + index.ToString() + ".lpc";
                    // The per-frequency file exists only after svs_createcwcaldatafiles has run,
                    // and a missing file just skips the load.
                    if (System.IO.File.Exists(path))
                    {
                        /* Load the LPC into STP - using api path, loads into which ever is active. */
                        svs_channelptr(channel).CurrentApplication.
                            AppAccessPoint.LinearPowerSweep.
                            PowerSweepPortPowerCollection.
                            LoadLinearCal(path);
                        svs_commit();
                    }

                    // Two full sweeps run at the new frequency before the method returns.
                    svs_trswfs(2);
                }
            }

            // 0.0 signals that no frequency was selected.
            return frequency;
        }

        /// <summary>
        /// Configure a channel for single port gc.
        /// Setup the frequency; turn on markers.
        /// </summary>
        /// <param name="which">Kind of gc test to set up.</param>
        /// <param name="init">Start from the first frequency.</param>
        private void svs_set_spgct(int which, bool init)
        {
            // Puts channel 0 into swept-power GC at one list frequency. which = 1 sets SPGCT, 3
            // sets MFGCT, 4 sets no flag and skips the normalization and marker steps, and any
            // other value sets SPAMPMT. Flags from other modes are not cleared here.
            int index = 0;
            bool nocal;

            // Port 1 flatness correction is turned off at the start.
            svs_portptr(0, 1).IsFlatnessCal = false;

            // C# matches case values, not their order, so 3 still reaches its own case even though
            // it is written after default.
            switch (which)
            {
                // For SPGCT, isCtnSent is cleared only when init is set, which decides the hold
                // choice at the end.
                case 1:
                    {
                        mts.gpibData.isSPGCT = true;

                        if (init)
                        {
                            mts.gpibData.isCtnSent = false;
                        }

                        break;
                    }
                // which = 4 is the internal tuning path used by svs_do_nrms, so no flag changes.
                case 4:
                    {
                        break;
                    }
                default:
                    {
                        mts.gpibData.isSPAMPMT = true;
                        mts.gpibData.isCtnSent = false;

                        break;
                    }

                case 3:
                    {
                        mts.gpibData.isMFGCT = true;
                        mts.gpibData.isCtnSent = false;

                        break;
                    }
            }

            // Skipping svs_do_nrms for which = 4 keeps svs_do_nrms and this method from calling
            // each other in a loop.
            if (which != 4)
            {
                svs_do_nrms(false);
            }
            // Throws unless in SPGCA with frequencies, after the mode flag above has already been
            // set.
            svs_check_spgca_freqs();

            // The sweep type changes to SweptPower before any frequency is tuned.
            svs_channelptr(0).CurrentApplication.SweepType = MTEnum.SweepTypeEnum.SweptPower;
            svs_commit();

            /* Turn on LP Cor if it exists. */
            if (mts.gpibData.isLincalExist)
            {
                // The linear power cal is switched on only when one exists, and the tuning call
                // below also requires it.
                svs_setlincalon(0, 1, true);
                svs_commit();
            }

            /* Make sure that there's a frequency.*/
            nocal = true;
            // nocal stays true only when the list is non-null and non-empty.
            if (mts.gpibData.gcFreqData == null)
            {
                nocal = false;
            }
            else
            {
                if (mts.gpibData.gcFreqData.Count <= 0)
                {
                    nocal = false;
                }
            }
            /* Force frequency tuning at every chage. */
            if (nocal)
            {
                // init always starts at index 0.
                if (init)
                {
                    index = 0;
                }
                else
                {
                    index = mts.gpibData.closestIndex;
                    // A stored index of 0 or less, or past the end, falls back to 0, so only
                    // indices 1 to Count - 1 are kept.
                    if (index <= 0 || index >= mts.gpibData.gcFreqData.Count)
                    {
                        index = 0;
                    }
                }
                // Tuning uses which = 4 so it does not depend on the mode flags just set.
                svs_set_sweptpwrfreqindex(0, index, 4);
            }
            else
            {
                throw new System.Exception("SVS:Empty frequency list");
            }

            // Markers are set up for every mode except the internal which = 4 path.
            if (which != 4)
            {
                svs_set_gcmarkers();
            }

            // A new SPGCT run, where isCtnSent is false, holds the channel on CommonFrequency.
            // Every other case lets the channel continue.
            if (which == 1 && !mts.gpibData.isCtnSent)
            {
                svs_setchanholdfunc(0, MTEnum.HoldFunctionEnum.CommonFrequency);
            }
            else
            {
                svs_channelptr(0).Hold.ContinueChannel();
            }
            svs_commit();
            // Two more sweeps run after the hold or continue is set.
            svs_trswfs(2);
        }

        /// <summary>
        /// Configure a channel for mix gc where s21 is the mixer port for SCPGT. Linecomp is done.
        /// Setup the frequency; turn on markers.
        /// </summary>
        private void svs_set_mfgct()
        {
            // Runs mixer GC over each list frequency and records one entry per frequency in the
            // five result lists. s1 is the trace whose marker 2 search result gates each entry,
            // and s2 is the other of traces 3 and 4.
            int s1 = 3, s2 = 3, freqcount = 0;
            bool validmarker = false;

            svs_portptr(0, 1).IsFlatnessCal = false;

            // Throws before anything changes if not in SPGCA with frequencies.
            svs_check_spgca_freqs();

            // The count is read once, and the loop below steps through exactly this many
            // frequencies.
            freqcount = mts.gpibData.gcFreqData.Count;

            /* Get any changes that have happened and write the trace files. */
            svs_do_nrms(false);

            /* Setup the traces.*/
            s1 = (int)svs_channelptr(0).CurrentApplication.TraceCollection.ActiveTraceNum + 1;

            // s1 comes from the active trace that svs_do_nrms just set, which is 3 or 4, and s2
            // takes the other one.
            if (4 == s1)
            {
                s2 = 3;
            }
            else
            {
                s2 = 4;
            }

            /* Start up the SPGCT for the mixer gc. */
            svs_set_spgct(3, true);

            // The lists are cleared so results from an earlier run are not mixed in.
            gcinputpower.Clear();
            gcoutputpower.Clear();
            gcphaseout.Clear();
            gcs21.Clear();
            gcpointfound.Clear();

            // Frequencies are visited in list order, so index m of every result list belongs to
            // gcFreqData[m].
            for (int m = 0; m < freqcount; m++)
            {
                // Each index is tuned with two sweeps before the markers are read.
                svs_set_sweptpwrfreqindex(0, m, 4);

                // Only marker 2 on trace s1 decides whether this frequency has a valid result.
                validmarker = svs_markerptr(0, s1, 2).MarkerTarget.LastSearchFound;

                // Input power comes from trace s2's marker position, output power from trace 1,
                // phase from trace 2's lower value, and S21 from trace s2's upper value, all at
                // marker 2.
                if (validmarker)
                {
                    gcpointfound.Add(1);
                    gcinputpower.Add((float)svs_markerptr(0, s2, 2).MarkerPosition);
                    gcoutputpower.Add(svs_markerptr(0, 1, 2).UpperMarkerValue);
                    gcphaseout.Add(svs_markerptr(0, 2, 2).LowerMarkerValue);
                    gcs21.Add(svs_markerptr(0, s2, 2).UpperMarkerValue);
                }
                else
                {
                    // A missing point records 0 in gcpointfound and -1 in the other lists, so
                    // every list keeps one entry per frequency.
                    gcpointfound.Add(0);
                    gcinputpower.Add((float)-1.0);
                    gcoutputpower.Add((float)-1.0);
                    gcphaseout.Add((float)-1.0);
                    gcs21.Add((float)-1.0);
                }
            }
        }
        /// <summary>
        /// Runs count sweeps in sequence, restarting channel 0 and waiting for each to end before
        /// the next one. A count of 0 or less does nothing.
        /// </summary>
        private void svs_trswfs(int count)
        {
            // The methods above use 1 sweep before storing memory and 2 after tuning a frequency.
            for (int i = 0; i < count; i++)
            {
                svs_channelptr(0).RestartSweep();
                svs_commit();

                // wait for sweep to finish
                svs_WaitForEndOfSweep(0, 1);
                // A commit follows each wait, so the next restart starts after the previous sweep
                // has finished.
                svs_commit();
            }
        }

        #endregion
    }
}
