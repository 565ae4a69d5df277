/*
 * Holds one-port S-parameter data: a frequency list plus one complex list under the S11Ch1 key of
 * the shared dictionary. The data is filled either with a constant or by parsing a
 * Touchstone-style text file. The file constructor builds the empty containers, then LoadFile
 * appends to FreqList and S11 one data line at a time. Any parse failure is rethrown with the
 * count of lines read so far. writeValues first hands S11 to the passivity/causality helper and
 * reports its outcome through SnPSetups, then writes one frequency and one converted pair per
 * line.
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
    /// Each constructor sets freqlist, list and NumPoints itself, and keeps the S11 list the same
    /// length as freqlist.
    /// </summary>
    internal class MTS1PData : MTSXPData, AC_MiddleTierPublic.PostProcessing.Calibration.IS1PData, AC_MiddleTierPublic.PostProcessing.Calibration.IMTSXPData
    {
        /// <summary>
        /// Copies every element of Frequency and pairs each one with zeroval in the S11 list; an
        /// empty array gives NumPoints 0 and empty lists.
        /// </summary>
        public MTS1PData(double[] Frequency, ISnPSetups snpSetups) : base(snpSetups)
        {
            SnPSetups = snpSetups;
            NumPoints = Frequency.Length;
            freqlist = new List<double>(NumPoints);
            list = new Dictionary<AC_MiddleTierPublic.MTEnum.SparamSXPEnum, List<FloatComplex>>();

            // Both loop bounds are the same enum value, so the loop runs once and creates only the
            // S11Ch1 entry.
            for (AC_MiddleTierPublic.MTEnum.SparamSXPEnum i = MTEnum.SparamSXPEnum.S11Ch1; i <= MTEnum.SparamSXPEnum.S11Ch1; i++)
            { list.Add(i, new List<FloatComplex>()); }
            for (int j = 0; j < NumPoints; j++)
            {
                freqlist.Add(Frequency[j]);
                foreach (KeyValuePair<AC_MiddleTierPublic.MTEnum.SparamSXPEnum, List<FloatComplex>> sel in list)
                { sel.Value.Add(zeroval); }
            }
        }  //MTS1PData

        /// <summary>
        /// Same layout as the array constructor, but built from a list, with the S11 list presized
        /// to NumPoints.
        /// </summary>
        public MTS1PData(List<double> freqs, ISnPSetups snpSetups) : base(snpSetups)
        {
            SnPSetups = snpSetups;
            NumPoints = freqs.Count;
            // When the tested entry equals -1, NumPoints is one less than freqs.Count, so the copy
            // loop stops before the last element of freqs. For example, a list of count 3 then
            // gives NumPoints 2 and copies only freqs[0] and freqs[1].
            if (freqs[numpoints - 1] == -1)
            {
                NumPoints = freqs.Count - 1;
            }
            freqlist = new List<double>(NumPoints);
            list = new Dictionary<AC_MiddleTierPublic.MTEnum.SparamSXPEnum, List<FloatComplex>>();

            for (AC_MiddleTierPublic.MTEnum.SparamSXPEnum i = MTEnum.SparamSXPEnum.S11Ch1; i <= MTEnum.SparamSXPEnum.S11Ch1; i++)
            { list.Add(i, new List<FloatComplex>(NumPoints)); }
            for (int j = 0; j < NumPoints; j++)
            {
                freqlist.Add(freqs[j]);
                foreach (KeyValuePair<AC_MiddleTierPublic.MTEnum.SparamSXPEnum, List<FloatComplex>> sel in list)
                { sel.Value.Add(zeroval); }
            }
        }  //MTS1PData

        /// <summary>
        /// Existence is checked first so that a missing file gets its own message. The containers
        /// are created before LoadFile runs because LoadFile appends to FreqList and S11 rather
        /// than building them.
        /// </summary>
        public MTS1PData(string filename, ISnPSetups snpSetups) : base(snpSetups)
        {
            SnPSetups = snpSetups;
            int numstrings = 0;

            if (File.Exists(filename))
            {
                freqlist = new List<double>();
                list = new Dictionary<AC_MiddleTierPublic.MTEnum.SparamSXPEnum, List<FloatComplex>>();
                for (AC_MiddleTierPublic.MTEnum.SparamSXPEnum i = AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S11Ch1; i <= AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S11Ch1; i++)
                { list.Add(i, new List<FloatComplex>()); }
                // Any exception from LoadFile, including the empty-message ones it throws on bad
                // option or data lines, is replaced by one that names the file and numstrings, the
                // number of lines fully handled before the failure.
                try { NumPoints = LoadFile(filename, ref numstrings); }
                catch { throw new Exception("S1P file " + filename + " line " + numstrings.ToString() + AC_MiddleTierPublic.MTConstants.SnPCorruptedMessage); }
            }
            else { Exception e = new Exception("File " + filename + " not found"); throw e; }
        }  //MTS1PData

        /// <summary>
        /// Works like the list constructor and uses the same -1 trimming, but every S11 point
        /// starts as the given value instead of zeroval.
        /// </summary>
        public MTS1PData(List<double> freqs, ISnPSetups snpSetups, FloatComplex value) : base(snpSetups)
        {
            SnPSetups = snpSetups;
            NumPoints = freqs.Count;
            if (freqs[numpoints - 1] == -1)
            {
                NumPoints = freqs.Count - 1;
            }
            freqlist = new List<double>(NumPoints);
            list = new Dictionary<AC_MiddleTierPublic.MTEnum.SparamSXPEnum, List<FloatComplex>>();

            for (AC_MiddleTierPublic.MTEnum.SparamSXPEnum i = AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S11Ch1; i <= AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S11Ch1; i++)
            { list.Add(i, new List<FloatComplex>(NumPoints)); }

            for (int j = 0; j < NumPoints; j++)
            {
                freqlist.Add(freqs[j]);
                foreach (KeyValuePair<AC_MiddleTierPublic.MTEnum.SparamSXPEnum, List<FloatComplex>> sel in list)
                { sel.Value.Add(value); }
            }
        }  //MTS1PData

        /// <summary>
        /// Writes one line per point: the frequency scaled by multiplier, then the real and
        /// imaginary parts of S11 after ConvertSParamOut.
        /// </summary>
        protected override void writeValues(StreamWriter sw, double multiplier, ConvMode cnvmode, AC_MiddleTierPublic.MTEnum.ChannelEnum chanNum, bool zeroMatch, bool zeroCoupling)
        {
            FloatComplex fc;
            bool failed = false;
            bool passive = true, causal = true;

            {
                // S11 fills the first of sixteen slots and the other fifteen are null, with Port1
                // as the port argument. The helper sets failed, passive and causal by reference. A
                // false passive or causal flag is passed on to SnPSetups together with failed.
                HelperClass.ApplyPassivityCausalityIfNeeded(S11,null,null,null,null,null,null,null,null,null,null,null,null,null,null,null,
                                                     MTEnum.PortNumberEnum.Port1, SnPSetups.PassivityTolerance, SnPSetups.MakePassive, SnPSetups.MakeCausal, SnPSetups.PassivityFirst, NumPoints, 
                                                     ref failed, ref passive, ref causal, SnPSetups.IsHarmonicSweep);
                if (!passive)
                    SnPSetups.MakePassiveFailed(failed);
                if (!causal)
                    SnPSetups.MakeCausalFailed(failed);

            }

            for (int i = 0; i < NumPoints; i++)
            {
                // F12 prints the scaled frequency with twelve decimals; for example, multiplier
                // 1e-9 turns 2.5e9 into 2.500000000000.
                sw.Write("{0,0:F12}", multiplier * FreqList[i]);

                fc = ConvertSParamOut(cnvmode, S11[i]);
                sw.Write(formfloat(fc.Real));
                sw.WriteLine(formfloat(fc.Imag));
            }
        }  //writeValues

        /// <summary>
        /// Skips blank lines and lines starting with '!' or ';', and returns the number of data
        /// lines. Units and format default to GHz and MagPhase until a '#' line changes them, so an
        /// option line affects only the data lines after it.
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
                        // Upper-casing with the invariant culture lets keywords such as "ghz" or
                        // "Ri" match the comparisons below.
                        mystr = mystr.Trim().ToUpper(System.Globalization.CultureInfo.InvariantCulture);
                        if ((mystr != "") && (mystr[0] != '!') && (mystr[0] != ';'))
                        {
                            if (mystr[0] == '#')
                            {
                                // The '#' is swapped for a space before splitting. The code then
                                // takes ans[1] as the frequency unit and ans[3] as the data
                                // format.
                                mystr = mystr.Replace('#', ' ');
                                mystr = CrunchLine(mystr);
                                ans = mystr.Split(seps);
                                mystr = ans[1];
                                // The multiplier scales every later frequency, so with MHZ a data
                                // value of 100 is stored as 1e8. An unknown unit or format throws,
                                // and the constructor reports this as a corrupted file.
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
                                mystr = CrunchLine(mystr);
                                ans = mystr.Split(seps);
                                // A data line must split into exactly three fields, the frequency
                                // and two parts of S11; any other count throws.
                                if (ans.Length != 3)
                                { Exception MTException = new Exception(""); throw MTException; }
                                FreqList.Add(mult * Convert.ToDouble(ans[0]));
                                // ConvertSParam turns the two text fields into one complex value,
                                // using the format set by the latest option line.
                                S11.Add(ConvertSParam(cnvmode, ans[1], ans[2]));
                            }
                        }   //not a blank line or commented line
                        // Comment, blank and option lines are counted as well, so the
                        // constructor's error message reflects how far into the file the read got.
                        numstrings++;
                    }
                }
            }
            return numpoints;
        }  //loadFile1P
    }  //MTS1PData
}  //Rendalor.Calibration
