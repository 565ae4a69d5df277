/*
 * Holds three-port S-parameter data: a frequency list plus one complex list for each key from
 * S11Ch1 through S33Ch1 in the shared dictionary. The lists are filled with zeroval or parsed from
 * a Touchstone-style text file. The file constructor builds empty lists, then LoadFile joins each
 * data line with the two lines after it and splits the result into a frequency and nine value
 * pairs. writeValues passes the nine lists to the passivity/causality helper, reports any failure
 * through SnPSetups, and writes each point back over three lines. The S13, S23, S31, S32 and S33
 * accessors read and replace dictionary entries directly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CenterSpace.NMath.Core;

using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.Utilities;

namespace Rendalor.Calibration
{
    /// <summary>
    /// Because it implements IS2PData as well as IS3PData, the same object can be passed wherever
    /// the two-port interface is expected.
    /// </summary>
    public class MTS3PData : MTSXPData, AC_MiddleTierPublic.PostProcessing.Calibration.IS3PData, AC_MiddleTierPublic.PostProcessing.Calibration.IS2PData, AC_MiddleTierPublic.PostProcessing.Calibration.IMTSXPData
    {
        /// <summary>
        /// Copies Frequency into freqlist and gives every key in the S11Ch1..S33Ch1 range a list of
        /// zeroval of the same length.
        /// </summary>
        public MTS3PData(double[] Frequency, ISnPSetups snpSetups) : base(snpSetups)
        {
            SnPSetups = snpSetups;
            NumPoints = Frequency.Length;
            freqlist = new List<double>(NumPoints);
            list = new Dictionary<AC_MiddleTierPublic.MTEnum.SparamSXPEnum, List<FloatComplex>>();
            // Every enum value from S11Ch1 through S33Ch1 gets its own list, and the accessors
            // below index into these lists.
            for (AC_MiddleTierPublic.MTEnum.SparamSXPEnum i = MTEnum.SparamSXPEnum.S11Ch1; i <= MTEnum.SparamSXPEnum.S33Ch1; i++)
            { list.Add(i, new List<FloatComplex>()); }
            for (int j = 0; j < NumPoints; j++)
            {
                freqlist.Add(Frequency[j]);
                foreach (KeyValuePair<AC_MiddleTierPublic.MTEnum.SparamSXPEnum, List<FloatComplex>> sel in list)
                { sel.Value.Add(zeroval); }
            }
        }  //MTS3PData

        /// <summary>
        /// List form of the constructor; each S-parameter list is presized to NumPoints.
        /// </summary>
        public MTS3PData(List<double> freqs, ISnPSetups snpSetups) : base(snpSetups)
        {
            SnPSetups = snpSetups;
            NumPoints = freqs.Count;
            // When the tested entry equals -1, NumPoints becomes freqs.Count - 1 and the last
            // element of freqs is never copied. For example, a count of 4 yields 3 points.
            if (freqs[numpoints - 1] == -1)
            {
                NumPoints = freqs.Count - 1;
            }
            freqlist = new List<double>(NumPoints);
            list = new Dictionary<AC_MiddleTierPublic.MTEnum.SparamSXPEnum, List<FloatComplex>>();
            for (AC_MiddleTierPublic.MTEnum.SparamSXPEnum i = MTEnum.SparamSXPEnum.S11Ch1; i <= MTEnum.SparamSXPEnum.S33Ch1; i++)
            { list.Add(i, new List<FloatComplex>(NumPoints)); }
            for (int j = 0; j < NumPoints; j++)
            {
                freqlist.Add(freqs[j]);
                foreach (KeyValuePair<AC_MiddleTierPublic.MTEnum.SparamSXPEnum, List<FloatComplex>> sel in list)
                { sel.Value.Add(zeroval); }
            }
        }  //MTS3PData

        /// <summary>
        /// Builds empty lists for the whole key range before LoadFile, which appends to them. A
        /// missing file throws its own "not found" message instead of reaching the parser.
        /// </summary>
        public MTS3PData(string filename, ISnPSetups snpSetups) : base(snpSetups)
        {
            SnPSetups = snpSetups;
            int numstrings = 0;

            if (File.Exists(filename))
            {
                freqlist = new List<double>();
                list = new Dictionary<AC_MiddleTierPublic.MTEnum.SparamSXPEnum, List<FloatComplex>>();
                for (AC_MiddleTierPublic.MTEnum.SparamSXPEnum i = AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S11Ch1; i <= AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S33Ch1; i++)
                { list.Add(i, new List<FloatComplex>()); }
                // Every parse exception is rethrown with the file name and numstrings, so the
                // caller sees one corrupted-file message whatever failed inside LoadFile.
                try { NumPoints = LoadFile(filename, ref numstrings); }
                catch { throw new Exception("S3P file " + filename + " line " + numstrings.ToString() + AC_MiddleTierPublic.MTConstants.SnPCorruptedMessage); }
            }
            else { Exception e = new Exception("File " + filename + " not found"); throw e; }
        }  //MTS3PData

        /// <summary>
        /// The getter returns the stored list itself, so appending to it, as LoadFile does, changes
        /// this object's data. The internal setter swaps in a whole new list for the key. Reading a
        /// key that the constructors never created throws KeyNotFoundException.
        /// </summary>
        public List<FloatComplex> S13 
        { 
            get 
            {
                return list[MTEnum.SparamSXPEnum.S13Ch1]; 
            }
            internal set
            {
                list[MTEnum.SparamSXPEnum.S13Ch1] = value;
            }
        }
        public List<FloatComplex> S23 
        { 
            get 
            {
                return list[MTEnum.SparamSXPEnum.S23Ch1]; 
            }
            internal set
            {
                list[MTEnum.SparamSXPEnum.S23Ch1] = value;
            }
        }
        public List<FloatComplex> S32 
        { 
            get 
            {
                return list[MTEnum.SparamSXPEnum.S32Ch1]; 
            }
            internal set
            {
                list[MTEnum.SparamSXPEnum.S32Ch1] = value;
            }
        }
        public List<FloatComplex> S31 
        { 
            get 
            {
                return list[MTEnum.SparamSXPEnum.S31Ch1]; 
            }
            internal set 
            {
                list[MTEnum.SparamSXPEnum.S31Ch1] = value;
            }
        }
        /// <summary>
        /// S33Ch1 is the upper bound of the constructors' key loop, so this entry exists whenever
        /// the loop reached it.
        /// </summary>
        public List<FloatComplex> S33 
        { 
            get
            {
                return list[MTEnum.SparamSXPEnum.S33Ch1]; 
            }
            internal set
            {
                list[MTEnum.SparamSXPEnum.S33Ch1] = value;
            }
        }

        /// <summary>
        /// Writes each point as a 3x3 matrix over three lines, with the frequency at the start of
        /// the first line and values converted by ConvertSParamOut into cnvmode.
        /// </summary>
        protected override void writeValues(StreamWriter sw, double multiplier, ConvMode cnvmode, AC_MiddleTierPublic.MTEnum.ChannelEnum chanNum, bool zeroMatch, bool zeroCoupling)
        {
            FloatComplex fc;
            bool failed = false;
            bool passive = true, causal = true;

            {
                // The nine lists fill a sixteen-slot argument list. The fourth, eighth and twelfth
                // through sixteenth slots are null, and Port3 is the port argument. A false
                // passive or causal flag is then reported to SnPSetups along with failed.
                HelperClass.ApplyPassivityCausalityIfNeeded(S11, S12, S13, null, S21, S22, S23, null, S31, S32, S33, null, null, null, null, null, 
                                                            MTEnum.PortNumberEnum.Port3, SnPSetups.PassivityTolerance, SnPSetups.MakePassive, SnPSetups.MakeCausal, SnPSetups.PassivityFirst, 
                                                            NumPoints, ref failed, ref passive, ref causal, SnPSetups.IsHarmonicSweep);
                if (!passive)
                    SnPSetups.MakePassiveFailed(failed);
                if (!causal)
                    SnPSetups.MakeCausalFailed(failed);

            }

            for (int i = 0; i < NumPoints; i++)
            {
                // The frequency is scaled by multiplier and printed with twelve decimals, once per
                // point.
                sw.Write("{0,0:F12}", multiplier * FreqList[i]);

                fc = ConvertSParamOut(cnvmode, S11[i]);
                sw.Write(formfloat(fc.Real));
                sw.Write(formfloat(fc.Imag));

                fc = ConvertSParamOut(cnvmode, S12[i]);
                sw.Write(formfloat(fc.Real));
                sw.Write(formfloat(fc.Imag));

                fc = ConvertSParamOut(cnvmode, S13[i]);
                sw.Write(formfloat(fc.Real));
                // The first row ends after S13, and the following rows end after S23 and S33. This
                // matches the three-line layout that LoadFile reads back.
                sw.WriteLine(formfloat(fc.Imag));

                fc = ConvertSParamOut(cnvmode, S21[i]);
                sw.Write(formfloat(fc.Real));
                sw.Write(formfloat(fc.Imag));

                fc = ConvertSParamOut(cnvmode, S22[i]);
                sw.Write(formfloat(fc.Real));
                sw.Write(formfloat(fc.Imag));

                fc = ConvertSParamOut(cnvmode, S23[i]);
                sw.Write(formfloat(fc.Real));
                sw.WriteLine(formfloat(fc.Imag));

                fc = ConvertSParamOut(cnvmode, S31[i]);
                sw.Write(formfloat(fc.Real));
                sw.Write(formfloat(fc.Imag));

                fc = ConvertSParamOut(cnvmode, S32[i]);
                sw.Write(formfloat(fc.Real));
                sw.Write(formfloat(fc.Imag));

                fc = ConvertSParamOut(cnvmode, S33[i]);
                sw.Write(formfloat(fc.Real));
                sw.WriteLine(formfloat(fc.Imag));
            }
        }  //writeValues

        /// <summary>
        /// Reads one continuation line, normalizes it the same way as the first line, and prefixes
        /// a space so that appending it keeps the fields apart. At end of file, reader.ReadLine
        /// returns null and Trim throws, which the constructor reports as a corrupted file.
        /// </summary>
        private string ReadLine(System.IO.StreamReader reader)
        {
            string myStr = reader.ReadLine();
            myStr = myStr.Trim().ToUpper(System.Globalization.CultureInfo.InvariantCulture);
            myStr = CrunchLine(myStr);
            return " " + myStr;
        }

        /// <summary>
        /// Returns the number of data points, not lines. The defaults are GHz and MagPhase, and a
        /// '#' option line overrides them for every later point.
        /// </summary>
        public override int LoadFile(string filename, ref int numstrings)
        {
            int numpoints = 0;
            using (System.IO.StreamReader sr = new System.IO.StreamReader(filename))
            {
                bool done = false;
                char[] seps = " ".ToCharArray();
                string[] ans = null;
                string mystr = null;
                double mult = 1e9;
                ConvMode cnvmode = ConvMode.MagPhase;
                while (!done)
                {
                    mystr = sr.ReadLine();
                    if (mystr == null)
                    { done = true; }
                    else
                    {
                        // The invariant upper-casing makes keywords such as "mhz" or "db" match
                        // the comparisons below.
                        mystr = mystr.Trim().ToUpper(System.Globalization.CultureInfo.InvariantCulture);
                        if ((mystr != "") && (mystr[0] != '!') && (mystr[0] != ';'))
                        {
                            if (mystr[0] == '#')
                            {
                                // After the '#' becomes a space, ans[1] is taken as the unit and
                                // ans[3] as the format. An unrecognized value in either field
                                // throws.
                                mystr = mystr.Replace('#', ' ');
                                mystr = CrunchLine(mystr);
                                ans = mystr.Split(seps);
                                mystr = ans[1];
                                // For example, with KHZ a data frequency of 250 is stored as
                                // 250000.
                                if (mystr == "HZ")
                                    mult = 1.0;
                                else if (mystr == "KHZ")
                                    mult = 1e3;
                                else if (mystr == "MHZ")
                                    mult = 1e6;
                                else if (mystr == "GHZ")
                                    mult = 1e9;
                                else
                                { Exception MTException = new Exception(""); throw MTException; }
                                mystr = ans[3];
                                if (mystr == "DB")
                                    cnvmode = ConvMode.LogMagPhase;
                                else if (mystr == "MA")
                                    cnvmode = ConvMode.MagPhase;
                                else if (mystr == "RI")
                                    cnvmode = ConvMode.RealImag;
                                else
                                { Exception MTException = new Exception(""); throw MTException; }
                            }
                            else
                            {
                                numpoints++;
                                // i takes the values 1 and 2, appending two more lines, so one
                                // point spans three physical lines: the frequency with S11 S12
                                // S13, then S21 S22 S23, then S31 S32 S33.
                                for (int i = 1; i < 3; i++) { mystr += ReadLine(sr); }

                                mystr = CrunchLine(mystr);
                                ans = mystr.Split(seps);
                                // 19 fields are one frequency plus nine pairs of two parts each;
                                // any other count throws.
                                if (ans.Length != 19)
                                { Exception MTException = new Exception(""); throw MTException; }
                                // myindex advances by two after each pair: S11 uses ans[1] and
                                // ans[2], S12 uses ans[3] and ans[4], and so on up to S33, which
                                // uses ans[17] and ans[18].
                                int myindex = 0;
                                FreqList.Add(mult * Convert.ToDouble(ans[myindex]));
                                myindex = 1;
                                S11.Add(ConvertSParam(cnvmode, ans[myindex], ans[myindex + 1]));
                                myindex += 2;
                                S12.Add(ConvertSParam(cnvmode, ans[myindex], ans[myindex + 1]));
                                myindex += 2;
                                S13.Add(ConvertSParam(cnvmode, ans[myindex], ans[myindex + 1]));
                                myindex += 2;
                                S21.Add(ConvertSParam(cnvmode, ans[myindex], ans[myindex + 1]));
                                myindex += 2;
                                S22.Add(ConvertSParam(cnvmode, ans[myindex], ans[myindex + 1]));
                                myindex += 2;
                                S23.Add(ConvertSParam(cnvmode, ans[myindex], ans[myindex + 1]));
                                myindex += 2;
                                S31.Add(ConvertSParam(cnvmode, ans[myindex], ans[myindex + 1]));
                                myindex += 2;
                                S32.Add(ConvertSParam(cnvmode, ans[myindex], ans[myindex + 1]));
                                myindex += 2;
                                S33.Add(ConvertSParam(cnvmode, ans[myindex], ans[myindex + 1]));
                            }
                        }   //not a blank line or commented line
                        // This is incremented once per outer iteration, so the two continuation
                        // lines of each point are not counted. For example, with one comment line
                        // and two points, a failure in the second point reports 2, although that
                        // point starts on the fifth physical line.
                        numstrings++;
                    }
                }
            }
            return numpoints;
        }  //loadFile3P
    }  //MTS3PData
}  //Rendalor.Calibration
