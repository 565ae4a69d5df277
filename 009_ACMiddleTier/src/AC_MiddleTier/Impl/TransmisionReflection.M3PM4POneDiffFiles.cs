/*
 * Writes a channel's mixed-mode S-parameters as Touchstone-style text: a 3x3 matrix per frequency
 * point in ProcessM3PFile and a 4x4 matrix in ProcessM4POneDiffFile. Both methods read the
 * channel's point count, frequency list and calibration state, along with SysCtrl's display unit,
 * number format and header switch. They fill a dictionary of per-term complex lists through their
 * Perform...Calc method. They then write an optional "!" header, the "#" option line and one block
 * of text lines per point. Exceptions are logged and rethrown to the caller.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using System.Resources;
using System.IO;
using CenterSpace.NMath.Core;

namespace AC_MiddleTier.Impl
{
    partial class TransmisionReflection : ApplicationBase, ITransmissionReflection
    {
        /// <summary>
        /// Writes one channel's mixed-mode data as a 3x3 matrix per frequency point. The optional
        /// "!" header comes first, then the "#" option line, then three text lines per point.
        /// Exceptions are logged and rethrown, so the caller is told about a failure that leaves
        /// a partly written file.
        /// </summary>
        public void ProcessM3PFile(StreamWriter sw, string fname)
        {
            try
            {
                MTEnum.ChannelEnum CurrChannel = ChannelComponents.ChanNum;
                // NumPts sets the capacity of every term list, the length of the power-sweep
                // frequency list and the number of point blocks written.
                int NumPts = (int)ChannelComponents.ChannelData.NumPoints;
                MTEnum.ApplicationEnum CurrApp = ChannelComponents.ApplicationConfiguration.AppName;
                List<int> FreqIndexes = new List<int>();
                List<double> FreqList = new List<double>();
                // In this mode every row gets the same frequency value, the display frequency at
                // PwrSwpFreqIndex, so all NumPts rows repeat one frequency.
                if (ChannelComponents.ApplicationConfiguration.IsPowerSweepSweptFreq)
                {
                    // Only PwrSwpFreqIndex is read from these parameters. It must be a valid index
                    // into FreqListDisplay, or the first loop pass throws and the exception goes
                    // to the catch below.
                    IPostProcessingParam tmpNormalPostProcessParam = ChannelComponents.PostProcessingParam;

                    // With NumPts = 3 and FreqListDisplay[PwrSwpFreqIndex] = 1e9, FreqList becomes
                    // [1e9, 1e9, 1e9] and FreqIndexes becomes [0, 1, 2].
                    for (int i = 0; i < NumPts; i++)
                    {
                        FreqIndexes.Add(i);
                        FreqList.Add(ChannelComponents.FrequencySweep.FreqListDisplay[tmpNormalPostProcessParam.PwrSwpFreqIndex]);
                    }
                }
                else
                {
                    FreqIndexes = ChannelComponents.FrequencyIndexes;
                    // The row loop indexes FreqList from 0 to NumPts - 1, so the display list must
                    // hold at least NumPts entries. A shorter list throws partway through the
                    // rows, after the header is already written.
                    FreqList = ChannelComponents.FrequencySweep.FreqListDisplay;
                }
                // CalStatus only picks the CORRECTED.DATA or RAW.DATA header line. It changes no
                // number written in this method.
                bool cal = ChannelComponents.TrCalibrator.CalStatus;
               
                ISparamDataCollection SparamData = ChannelComponents.SparamData;
                int i2;
                string delfreq, dispfreqmode;
                // Keyed by the nine mixed-mode terms. Each term's column in the output is fixed by
                // the key lookups in the row loop, not by the order the keys are added here.
                IDictionary<MTEnum.MixedModeEnum, List<FloatComplex>> SdXX = new Dictionary<MTEnum.MixedModeEnum, List<FloatComplex>>();

                MTEnum.FreqMode DispFreq = SysCtrl.FreqDispMode;
                MTEnum.ConvMode SparamConv = SysCtrl.SparamConvMode;
                bool IncludeHeader = SysCtrl.IncludeOptionalHeaderForDataFile;

                // Each list starts empty with capacity NumPts. The row loop later reads index i2
                // up to NumPts - 1 from every list, so the helper and calc calls must leave at
                // least NumPts entries in each.
                SdXX.Add(MTEnum.MixedModeEnum.SXXRE, new List<FloatComplex>(NumPts));
                SdXX.Add(MTEnum.MixedModeEnum.SXDRE, new List<FloatComplex>(NumPts));
                SdXX.Add(MTEnum.MixedModeEnum.SXCRE, new List<FloatComplex>(NumPts));
                SdXX.Add(MTEnum.MixedModeEnum.SDXRE, new List<FloatComplex>(NumPts));
                SdXX.Add(MTEnum.MixedModeEnum.SDDRE, new List<FloatComplex>(NumPts));
                SdXX.Add(MTEnum.MixedModeEnum.SDCRE, new List<FloatComplex>(NumPts));
                SdXX.Add(MTEnum.MixedModeEnum.SCXRE, new List<FloatComplex>(NumPts));
                SdXX.Add(MTEnum.MixedModeEnum.SCDRE, new List<FloatComplex>(NumPts));
                SdXX.Add(MTEnum.MixedModeEnum.SCCRE, new List<FloatComplex>(NumPts));

                foreach (KeyValuePair<MTEnum.MixedModeEnum, List<FloatComplex>> KVP in SdXX)
                {
                    HelperFunctions.CreateNewFloatComplexList(KVP.Value, NumPts);
                }

                // The caller's line ending is saved so it can be put back after the last row.
                // Every WriteLine in between ends with Environment.NewLine, whatever the writer
                // was set to.
                string originalLineEnding = sw.NewLine;
                sw.NewLine = Environment.NewLine;

                // Every header line starts with "!", which Touchstone readers treat as a comment,
                // so turning IncludeHeader off changes no data line.
                if (IncludeHeader)
                {
                    // DateTime.Now.ToString() uses the current culture's date and time format, so
                    // this line's layout depends on the machine.
                    sw.WriteLine("! {0}", DateTime.Now.ToString());
                    // Only an empty name skips the name line; any other name is written
                    // upper-cased.
                    if (fname != "")
                    {
                        sw.WriteLine("! {0}", fname.ToUpper());
                    }
                    sw.WriteLine("! {0}", buildchannel(CurrChannel));
                    sw.WriteLine("! {0}", buildapp(CurrApp));
                    if (cal)
                    {
                        sw.WriteLine("! CORRECTED.DATA");
                    }
                    else
                    {
                        sw.WriteLine("! RAW.DATA");
                    }
                }
                // Picks the unit token for the option line. Any mode other than GHZ, MHZ or KHZ
                // falls to HZ, where dispfreqmode adds one space so the seven-character "FREQ.HZ"
                // lines up with the eight-character "FREQ.GHZ".
                switch (DispFreq)
                {
                    case MTEnum.FreqMode.GHZ:
                        delfreq = "GHZ";
                        dispfreqmode = "";
                        break;
                    case MTEnum.FreqMode.MHZ:
                        delfreq = "MHZ";
                        dispfreqmode = "";
                        break;
                    case MTEnum.FreqMode.KHZ:
                        delfreq = "KHZ";
                        dispfreqmode = "";
                        break;
                    default:
                        delfreq = "HZ";
                        dispfreqmode = " ";
                        break;
                }
                // The "#" option line is written whether or not the header is on. It declares the
                // unit, S parameters, the number format (MA, DB, or RI for any other mode) and a
                // 50.0 reference resistance. The three "!" column-title lines follow only with the
                // header. buildsxx later gets the same SparamConv, so the data match this line.
                switch (SparamConv)
                {
                    case MTEnum.ConvMode.MA:
                        sw.WriteLine("# " + delfreq + " S MA R 50.0");
                        if (IncludeHeader)
                        {
                            sw.WriteLine("! FREQ." + delfreq + dispfreqmode + "     SXXM            SXXA       SXDM            SXDA       SXCM            SXCA      ");
                            sw.WriteLine("!\t\t   SDXM            SDXA       SDDM            SDDA       SDCM            SDCA        ");
                            sw.WriteLine("!\t\t   SCXM            SCXA       SCDM            SCDA       SCCM            SCCA        ");
                        }
                        break;
                    case MTEnum.ConvMode.DB:
                        sw.WriteLine("# " + delfreq + " S DB R 50.0");
                        if (IncludeHeader)
                        {
                            sw.WriteLine("! FREQ." + delfreq + dispfreqmode + "        SXXDB        SXXA          SXDDB        SXDA          SXCDB        SXCA ");
                            sw.WriteLine("!\t\t      SDXDB        SDXA          SDDDB        SDDA          SDCDB        SDCA ");
                            sw.WriteLine("!\t\t      SCXDB        SCXA          SCDDB        SCDA          SCCDB        SCCA ");
                        }
                        break;
                    default:
                        sw.WriteLine("# " + delfreq + " S RI R 50.0");
                        if (IncludeHeader)
                        {
                            sw.WriteLine("! FREQ." + delfreq + dispfreqmode + "         SXXRE        SXXIM         SXDRE        SXDIM         SXCRE        SXCIM         ");
                            sw.WriteLine("!\t\t       SDXRE        SDXIM         SDDRE        SDDIM         SDCRE        SDCIM         ");
                            sw.WriteLine("!\t\t       SCXRE        SCXIM         SCDRE        SCDIM         SCCRE        SCCIM         ");
                        }
                        break;
                }
                // Runs after the headers and before the row loop, which reads its results back out
                // of SdXX. It gets the whole dictionary with 0 and NumPts.
                PerformM3PCalc(SdXX, 0, NumPts);
                for (i2 = 0; i2 < NumPts; i2++)
                {
                    string myfreq = "";
                    // The unit scales the stored Hz value. For example, 2.4e9 gives "2.400000000"
                    // in GHZ (F9), "2400.000000" in MHZ (F6), "2400000.000" in KHZ (F3) and
                    // "2400000000" in HZ (F0). The 0 alignment adds no padding, and String.Format
                    // uses the current culture, so the decimal separator can be a comma.
                    switch (DispFreq)
                    {
                        case MTEnum.FreqMode.GHZ:
                            myfreq = padsize(13, String.Format("{0,0:F9}", FreqList[i2] / 1000000000));
                            break;
                        case MTEnum.FreqMode.MHZ:
                            myfreq = padsize(13, String.Format("{0,0:F6}", FreqList[i2] / 1000000));
                            break;
                        case MTEnum.FreqMode.KHZ:
                            myfreq = padsize(13, String.Format("{0,0:F3}", (double)FreqList[i2] / 1000));
                            break;
                        default:
                            myfreq = padsize(13, String.Format("{0,0:F0}", FreqList[i2]));
                            break;
                    }

                    // A fresh map per point turns each term's complex value at i2 into text in the
                    // SparamConv format. The lines below fetch by key, so Dictionary enumeration
                    // order never affects column order.
                    IDictionary<MTEnum.MixedModeEnum, string> SdXX_Strings = new Dictionary<MTEnum.MixedModeEnum, string>();
                    foreach (KeyValuePair<MTEnum.MixedModeEnum, List<FloatComplex>> KVP in SdXX)
                    {
                        SdXX_Strings.Add(KVP.Key, buildsxx(KVP.Value[i2], SparamConv));
                    }
                    // Three lines per point form the 3x3 matrix. The first carries the frequency
                    // and the X row; the next two carry the D and C rows and start with whitespace
                    // instead of a frequency.
                    sw.WriteLine(" {0} {1} {2} {3} ", myfreq, SdXX_Strings[MTEnum.MixedModeEnum.SXXRE], SdXX_Strings[MTEnum.MixedModeEnum.SXDRE], SdXX_Strings[MTEnum.MixedModeEnum.SXCRE]);
                    sw.WriteLine(" \t\t   {0} {1} {2}", SdXX_Strings[MTEnum.MixedModeEnum.SDXRE], SdXX_Strings[MTEnum.MixedModeEnum.SDDRE], SdXX_Strings[MTEnum.MixedModeEnum.SDCRE]);
                    sw.WriteLine(" \t\t   {0} {1} {2}", SdXX_Strings[MTEnum.MixedModeEnum.SCXRE], SdXX_Strings[MTEnum.MixedModeEnum.SCDRE], SdXX_Strings[MTEnum.MixedModeEnum.SCCRE]);
                }
                // Restores the caller's line ending once every row has been written.
                sw.NewLine = originalLineEnding;
            }
            catch (Exception ex)
            {
                // Logging happens before the bare rethrow, so the caller still gets the original
                // exception with its stack. Lines already written stay in the stream.
                MtELWrapper.WriteErrorToEventLog("Exception caught in trying to save s3p file.", ex);
                throw;
            }
        }
        /// <summary>
        /// Follows the same flow as ProcessM3PFile, but for sixteen terms written as a 4x4 matrix
        /// per point, with rows and columns in X, Y, D, C order. The values are filled by
        /// PerformM4POneDiffCalc. The header, option line, frequency formatting and error handling
        /// work the same way.
        /// </summary>
        public void ProcessM4POneDiffFile( StreamWriter sw, string fname)
        {
            try
            {
                MTEnum.ChannelEnum CurrChannel = ChannelComponents.ChanNum;
                int NumPts = (int)ChannelComponents.ChannelData.NumPoints;
                MTEnum.ApplicationEnum CurrApp = ChannelComponents.ApplicationConfiguration.AppName;
                List<int> FreqIndexes = new List<int>();
                List<double> FreqList = new List<double>();
                // Power-sweep mode repeats the display frequency at PwrSwpFreqIndex on all NumPts
                // rows, so that index must be valid in FreqListDisplay.
                if (ChannelComponents.ApplicationConfiguration.IsPowerSweepSweptFreq)
                {
                    IPostProcessingParam tmpNormalPostProcessParam = ChannelComponents.PostProcessingParam;

                    for (int i = 0; i < NumPts; i++)
                    {
                        FreqIndexes.Add(i);
                        FreqList.Add(ChannelComponents.FrequencySweep.FreqListDisplay[tmpNormalPostProcessParam.PwrSwpFreqIndex]);
                    }
                }
                else
                {
                    FreqIndexes = ChannelComponents.FrequencyIndexes;
                    // The row loop reads FreqList up to index NumPts - 1, so this list must hold
                    // at least NumPts entries.
                    FreqList = ChannelComponents.FrequencySweep.FreqListDisplay;
                }

               
              
                // Only chooses between the CORRECTED.DATA and RAW.DATA header lines.
                bool cal = ChannelComponents.TrCalibrator.CalStatus;
                ISparamDataCollection SparamData = ChannelComponents.SparamData;
                int i2;
                string delfreq, dispfreqmode;

                // Sixteen keyed lists, one per term of the 4x4 matrix. Their place in the file
                // comes from the four WriteLine calls per point, not from insertion order here.
                IDictionary<MTEnum.MixedModeEnum, List<FloatComplex>> SdXX = new Dictionary<MTEnum.MixedModeEnum, List<FloatComplex>>();

                MTEnum.FreqMode DispFreq = SysCtrl.FreqDispMode;
                MTEnum.ConvMode SparamConv = SysCtrl.SparamConvMode;
                bool IncludeHeader = SysCtrl.IncludeOptionalHeaderForDataFile;

                // Created empty with capacity NumPts. The helper and PerformM4POneDiffCalc must
                // leave at least NumPts entries in each, because every list is read at each i2.
                SdXX.Add(MTEnum.MixedModeEnum.S4XXRE, new List<FloatComplex>(NumPts));
                SdXX.Add(MTEnum.MixedModeEnum.S4XYRE, new List<FloatComplex>(NumPts));
                SdXX.Add(MTEnum.MixedModeEnum.S4XDRE, new List<FloatComplex>(NumPts));
                SdXX.Add(MTEnum.MixedModeEnum.S4XCRE, new List<FloatComplex>(NumPts));
                SdXX.Add(MTEnum.MixedModeEnum.S4YXRE, new List<FloatComplex>(NumPts));
                SdXX.Add(MTEnum.MixedModeEnum.S4YYRE, new List<FloatComplex>(NumPts));
                SdXX.Add(MTEnum.MixedModeEnum.S4YDRE, new List<FloatComplex>(NumPts));
                SdXX.Add(MTEnum.MixedModeEnum.S4YCRE, new List<FloatComplex>(NumPts));
                SdXX.Add(MTEnum.MixedModeEnum.S4DXRE, new List<FloatComplex>(NumPts));
                SdXX.Add(MTEnum.MixedModeEnum.S4DYRE, new List<FloatComplex>(NumPts));
                SdXX.Add(MTEnum.MixedModeEnum.S4DDRE, new List<FloatComplex>(NumPts));
                SdXX.Add(MTEnum.MixedModeEnum.S4DCRE, new List<FloatComplex>(NumPts));
                SdXX.Add(MTEnum.MixedModeEnum.S4CXRE, new List<FloatComplex>(NumPts));
                SdXX.Add(MTEnum.MixedModeEnum.S4CYRE, new List<FloatComplex>(NumPts));
                SdXX.Add(MTEnum.MixedModeEnum.S4CDRE, new List<FloatComplex>(NumPts));
                SdXX.Add(MTEnum.MixedModeEnum.S4CCRE, new List<FloatComplex>(NumPts));

                foreach (KeyValuePair<MTEnum.MixedModeEnum, List<FloatComplex>> KVP in SdXX)
                {
                    HelperFunctions.CreateNewFloatComplexList(KVP.Value, NumPts);
                }

                // Saved so the caller's line ending can be restored after the last block; all
                // lines in between use Environment.NewLine.
                string originalLineEnding = sw.NewLine;
                sw.NewLine = Environment.NewLine;

                // Same optional "!" header as the 3x3 writer: time stamp, upper-cased name unless
                // empty, channel, application and the calibration line.
                if (IncludeHeader)
                {
                    sw.WriteLine("! {0}", DateTime.Now.ToString());
                    if (fname != "")
                    {
                        sw.WriteLine("! {0}", fname.ToUpper());
                    }
                    sw.WriteLine("! {0}", buildchannel(CurrChannel));
                    sw.WriteLine("! {0}", buildapp(CurrApp));
                    if (cal)
                    {
                        sw.WriteLine("! CORRECTED.DATA");
                    }
                    else
                    {
                        sw.WriteLine("! RAW.DATA");
                    }
                }
                // Any mode other than GHZ, MHZ or KHZ writes HZ, with one extra space after
                // "FREQ.HZ" to match the width of the other units.
                switch (DispFreq)
                {
                    case MTEnum.FreqMode.GHZ:
                        delfreq = "GHZ";
                        dispfreqmode = "";
                        break;
                    case MTEnum.FreqMode.MHZ:
                        delfreq = "MHZ";
                        dispfreqmode = "";
                        break;
                    case MTEnum.FreqMode.KHZ:
                        delfreq = "KHZ";
                        dispfreqmode = "";
                        break;
                    default:
                        delfreq = "HZ";
                        dispfreqmode = " ";
                        break;
                }
                // The option line is always written. The four title lines, one per matrix row,
                // appear only with the header. Any format other than MA or DB writes RI.
                switch (SparamConv)
                {
                    case MTEnum.ConvMode.MA:
                        sw.WriteLine("# " + delfreq + " S MA R 50.0");
                        if (IncludeHeader)
                        {
                            sw.WriteLine("! FREQ." + delfreq + dispfreqmode + "     SXXM            SXXA        SXYM            SXYA      SXDM            SXDA       SXCM            SXCA      ");
                            sw.WriteLine("!\t\t   SYXM            SYXA       SYYM            SYYA       SYDM            SYDA       SYCM            SYCA        ");
                            sw.WriteLine("!\t\t   SDXM            SDXA       SDYM            SDYA       SDDM            SDDA       SDCM            SDCA        ");
                            sw.WriteLine("!\t\t   SCXM            SCXA       SCYM            SCYA       SCDM            SCDA       SCCM            SCCA        ");
                        }
                        break;
                    case MTEnum.ConvMode.DB:
                        sw.WriteLine("# " + delfreq + " S DB R 50.0");
                        if (IncludeHeader)
                        {
                            sw.WriteLine("! FREQ." + delfreq + dispfreqmode + "        SXXDB        SXXA          SXYDB        SXYA          SXDDB        SXDA          SXCDB        SXCA ");
                            sw.WriteLine("!\t\t      SYXDB        SYXA          SYYDB        SYYA           SYDDB        SYDA          SYCDB        SYCA ");
                            sw.WriteLine("!\t\t      SDXDB        SDXA          SDYDB        SDYA           SDDDB        SDDA          SDCDB        SDCA ");
                            sw.WriteLine("!\t\t      SCXDB        SCXA          SCYDB        SCYA           SCDDB        SCDA          SCCDB        SCCA ");
                        }
                        break;
                    default:
                        sw.WriteLine("# " + delfreq + " S RI R 50.0");
                        if (IncludeHeader)
                        {
                            sw.WriteLine("! FREQ." + delfreq + dispfreqmode + "         SXXRE        SXXIM         SXYRE        SXYIM         SXDRE        SXDIM         SXCRE        SXCIM         ");
                            sw.WriteLine("!\t\t       SYXRE        SYXIM         SYYRE        SYYIM         SYDRE        SYDIM         SYCRE        SYCIM         ");
                            sw.WriteLine("!\t\t       SDXRE        SDXIM         SDYRE        SDYIM         SDDRE        SDDIM         SDCRE        SDCIM         ");
                            sw.WriteLine("!\t\t       SCXRE        SCXIM         SCYRE        SCYIM         SCDRE        SCDIM         SCCRE        SCCIM         ");
                        }
                        break;
                }
                // Fills the sixteen lists before the row loop reads them, with the whole point
                // range given as 0 and NumPts.
                PerformM4POneDiffCalc(SdXX, 0, NumPts);
                for (i2 = 0; i2 < NumPts; i2++)
                {
                    string myfreq = "";
                    // Same unit scaling as in ProcessM3PFile. For example, 5e8 Hz is written as
                    // "0.500000000" in GHZ, "500.000000" in MHZ and "500000.000" in KHZ.
                    switch (DispFreq)
                    {
                        case MTEnum.FreqMode.GHZ:
                            myfreq = padsize(13, String.Format("{0,0:F9}", FreqList[i2] / 1000000000));
                            break;
                        case MTEnum.FreqMode.MHZ:
                            myfreq = padsize(13, String.Format("{0,0:F6}", FreqList[i2] / 1000000));
                            break;
                        case MTEnum.FreqMode.KHZ:
                            myfreq = padsize(13, String.Format("{0,0:F3}", (double)FreqList[i2] / 1000));
                            break;
                        default:
                            myfreq = padsize(13, String.Format("{0,0:F0}", FreqList[i2]));
                            break;
                    }

                    // Built anew for each point, with one formatted pair per term in the
                    // SparamConv format. Lookups below are by key, so enumeration order does not
                    // matter.
                    IDictionary<MTEnum.MixedModeEnum, string> SdXX_Strings = new Dictionary<MTEnum.MixedModeEnum, string>();
                    foreach (KeyValuePair<MTEnum.MixedModeEnum, List<FloatComplex>> KVP in SdXX)
                    {
                        SdXX_Strings.Add(KVP.Key, buildsxx(KVP.Value[i2], SparamConv));
                    }
                    // Four lines per point: the first holds the frequency and the X row, then the
                    // Y, D and C rows each follow on a line starting with whitespace, giving 4 x 4
                    // = 16 pairs.
                    sw.WriteLine(" {0} {1} {2} {3} {4}", myfreq, SdXX_Strings[MTEnum.MixedModeEnum.S4XXRE], SdXX_Strings[MTEnum.MixedModeEnum.S4XYRE], SdXX_Strings[MTEnum.MixedModeEnum.S4XDRE], SdXX_Strings[MTEnum.MixedModeEnum.S4XCRE]);
                    sw.WriteLine(" \t\t   {0} {1} {2} {3}", SdXX_Strings[MTEnum.MixedModeEnum.S4YXRE], SdXX_Strings[MTEnum.MixedModeEnum.S4YYRE], SdXX_Strings[MTEnum.MixedModeEnum.S4YDRE], SdXX_Strings[MTEnum.MixedModeEnum.S4YCRE]);
                    sw.WriteLine(" \t\t   {0} {1} {2} {3}", SdXX_Strings[MTEnum.MixedModeEnum.S4DXRE], SdXX_Strings[MTEnum.MixedModeEnum.S4DYRE], SdXX_Strings[MTEnum.MixedModeEnum.S4DDRE], SdXX_Strings[MTEnum.MixedModeEnum.S4DCRE]);
                    sw.WriteLine(" \t\t   {0} {1} {2} {3}", SdXX_Strings[MTEnum.MixedModeEnum.S4CXRE], SdXX_Strings[MTEnum.MixedModeEnum.S4CYRE], SdXX_Strings[MTEnum.MixedModeEnum.S4CDRE], SdXX_Strings[MTEnum.MixedModeEnum.S4CCRE]);
                    
                }
                // Restores the caller's line ending after the last point block.
                sw.NewLine = originalLineEnding;
            }
            catch (Exception ex)
            {
                // The exception is logged, then rethrown unchanged with its stack, so the caller
                // learns of the failure. Partial output already written stays in the stream.
                MtELWrapper.WriteErrorToEventLog("Exception caught in trying to save s3p file.", ex);
                throw;
            }
        }
        
    }
}
