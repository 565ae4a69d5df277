/*
 * Stores two-port S-parameters as one frequency list in Hz and four parallel complex lists indexed
 * by point, and reads or writes them as S2P text. Construction copies supplied data, zero-fills
 * for given frequencies, or parses a file via LoadS2PFile. That parser normalises spacing with
 * CrunchLine and converts each value pair to real/imaginary with ConvertSParam. When a system
 * instance exists, writing first hands the lists to the channel's passivity/causality step, then
 * emits rows through ConvertSParamOut and formfloat. Every method relies on index i meaning the
 * same point in all five lists, with NumPoints as the count.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.Utilities;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    public class MTS2PData : IMTS2PData
    {
        /// <summary>
        /// Degree/radian factors, plus the 10 and 1/20 used in magnitude = 10^(dB/20); zeroval
        /// fills parameters that have no value yet.
        /// </summary>
        private readonly double KPID180 = Math.PI / 180;
        private readonly double K180DPI = 180 / Math.PI;
        private readonly double valten = 10;
        private readonly double onedtwenty = (double)1 / 20;
        private readonly double dzero = 0;
        private readonly double fzero = 0;
        private FloatComplex zeroval = new FloatComplex(0, 0);

        /// <summary>
        /// Not tied to the list lengths: the setter changes only this count, while the copy
        /// constructor and the writer index every list up to it.
        /// </summary>
        private int numpoints;
        private List<double> freqlist;
        private List<FloatComplex> s11;
        private List<FloatComplex> s12;
        private List<FloatComplex> s21;
        private List<FloatComplex> s22;

        public int NumPoints
        {
            get { return numpoints; }
            set { numpoints = value; }
        }

        /// <summary>
        /// Hands out the live list; adding or removing entries through it changes this object, so
        /// all five lists must be kept the same length.
        /// </summary>
        public List<double> FreqList
        {
            get { return freqlist; }
        }

        public List<FloatComplex> S11
        {
            get { return s11; }
        }

        public List<FloatComplex> S12
        {
            get { return s12; }
        }

        public List<FloatComplex> S21
        {
            get { return s21; }
        }

        public List<FloatComplex> S22
        {
            get { return s22; }
        }

        /// <summary>
        /// Builds new lists and copies each entry, so the caller's lists can later grow or shrink
        /// without affecting this object. Differing counts throw before anything is stored.
        /// </summary>
        public MTS2PData(List<double> Oflist, List<FloatComplex> OS11, List<FloatComplex> OS12,
                          List<FloatComplex> OS21, List<FloatComplex> OS22)
        {
            int localnumpoints = Oflist.Count;
            if ((localnumpoints == OS11.Count) && (localnumpoints == OS12.Count) &&
               (localnumpoints == OS21.Count) && (localnumpoints == OS22.Count))
            {
                freqlist = new List<double>();
                s11 = new List<FloatComplex>();
                s12 = new List<FloatComplex>();
                s21 = new List<FloatComplex>();
                s22 = new List<FloatComplex>();

                NumPoints = localnumpoints;
                for (int i = 0; i < NumPoints; i++)
                {
                    FreqList.Add(Oflist[i]);
                    S11.Add(OS11[i]);
                    S12.Add(OS12[i]);
                    S21.Add(OS21[i]);
                    S22.Add(OS22[i]);

                }
            }
            else
            {
                throw new System.Exception("Element count mismatch in components to copy");
            }

        }


        /// <summary>
        /// Only Oflist.Count decides the number of points. The dictionary must contain all four
        /// keys and each list must have at least that many entries, or the indexer throws; surplus
        /// entries are not read.
        /// </summary>
        public MTS2PData(IDictionary<MTEnum.SparamSXPEnum, List<FloatComplex>> list, List<double> Oflist)
        {
            int localnumpoints = Oflist.Count;


            freqlist = new List<double>();
            s11 = new List<FloatComplex>();
            s12 = new List<FloatComplex>();
            s21 = new List<FloatComplex>();
            s22 = new List<FloatComplex>();

            NumPoints = localnumpoints;
            for (int i = 0; i < NumPoints; i++)
            {
                FreqList.Add(Oflist[i]);
                S11.Add(list[MTEnum.SparamSXPEnum.sparam11_sxp][i]);
                S12.Add(list[MTEnum.SparamSXPEnum.sparam12_sxp][i]);
                S21.Add(list[MTEnum.SparamSXPEnum.sparam21_sxp][i]);
                S22.Add(list[MTEnum.SparamSXPEnum.sparam22_sxp][i]);
            }


        }

        /// <summary>
        /// Copies other.NumPoints entries from each of other's lists into new lists.
        /// </summary>
        public MTS2PData(MTS2PData other)
        {
            freqlist = new List<double>();
            s11 = new List<FloatComplex>();
            s12 = new List<FloatComplex>();
            s21 = new List<FloatComplex>();
            s22 = new List<FloatComplex>();

            NumPoints = other.NumPoints;
            for (int i = 0; i < NumPoints; i++)
            {
                FreqList.Add(other.FreqList[i]);
                S11.Add(other.S11[i]);
                S12.Add(other.S12[i]);
                S21.Add(other.S21[i]);
                S22.Add(other.S22[i]);
            }
        }

        /// <summary>
        /// Zero-filled template: one point per frequency, each S-parameter 0+0j, with the lists
        /// pre-sized to the count.
        /// </summary>
        public MTS2PData(double[] Frequency)
        {
            NumPoints = Frequency.Length;
            freqlist = new List<double>(NumPoints);
            s11 = new List<FloatComplex>(NumPoints);
            s12 = new List<FloatComplex>(NumPoints);
            s21 = new List<FloatComplex>(NumPoints);
            s22 = new List<FloatComplex>(NumPoints);

            for (int i = 0; i < NumPoints; i++)
            {
                freqlist.Add(Frequency[i]);
                s11.Add(zeroval);
                s12.Add(zeroval);
                s21.Add(zeroval);
                s22.Add(zeroval);
            }
        }

        public MTS2PData(string filename)
        {
            int lines = 0;
            if (File.Exists(filename))
            {
                // Lists are created before loading because LoadS2PFile appends to them.
                freqlist = new List<double>();
                s11 = new List<FloatComplex>();
                s12 = new List<FloatComplex>();
                s21 = new List<FloatComplex>();
                s22 = new List<FloatComplex>();
                
                try
                {
                    NumPoints = LoadS2PFile(filename, ref lines);
                }
                catch
                {
                    throw new System.Exception("S2P file " + filename + " line " + lines.ToString() + MTConstants.SnPCorruptedMessage);
                }

                // A file holding only comments or an option line yields no rows and is rejected
                // here as empty.
                if (NumPoints <= 0)
                {
                    throw new FileLoadException("S2P file is empty.");
                }
            }
            else
            {
                throw new System.Exception("File " + filename + " not found");
            }
        }

        public MTS2PData(List<double> freqs)
        {
            NumPoints = freqs.Count;
            // A final -1 is dropped as an end marker, so {1e9, 2e9, -1} gives two points. An empty
            // list gives zero points, and a -1 elsewhere stays a frequency.
            if ((numpoints > 0) && (freqs[numpoints - 1] == -1))
            {
                NumPoints = freqs.Count - 1;
            }

            freqlist = new List<double>(NumPoints);
            s11 = new List<FloatComplex>(NumPoints);
            s12 = new List<FloatComplex>(NumPoints);
            s21 = new List<FloatComplex>(NumPoints);
            s22 = new List<FloatComplex>(NumPoints);

            for (int i = 0; i < NumPoints; i++)
            {
                freqlist.Add(freqs[i]);
                s11.Add(zeroval);
                s12.Add(zeroval);
                s21.Add(zeroval);
                s22.Add(zeroval);
            }
        }

        #region S2P file handling

    /// <summary>
    /// Appends parsed rows to the current lists and returns how many data rows this call added.
    /// numstrings rises by one for each line handled, comments included, and stops at the last good
    /// line when parsing throws. Values are taken as GHz and magnitude/angle until an option line
    /// says otherwise.
    /// </summary>
    public int LoadS2PFile(string filename, ref int numstrings)
        {
            int rows = 0;
            using (StreamReader rs = new StreamReader(filename))
            {
                bool done = false;
                string delimString = " ";
                char[] delimiters = delimString.ToCharArray();
                string[] split = null;
                string vector = null;
                double freqmult = 1000000000;
                ConvMode cMode = ConvMode.MagPhase;
                string[] strparts = null;


                while (!done)
                {
                    vector = rs.ReadLine();
                    if (vector == null)
                    {
                        done = true;
                    }
                    else
                    {
                        // Upper-casing with invariant culture lets HZ/KHZ/MHZ/GHZ and DB/MA/RI
                        // match whatever case the file uses.
                        vector = vector.Trim().ToUpper(System.Globalization.CultureInfo.InvariantCulture);
                        if ((vector == "") || (vector[0] == '!') || (vector[0] == ';'))
                        {
                            //just move on...it is a comment
                        }
                        else
                        {
                            if (vector[0] == '#') //this is where we grab how the elements are stored in the S2P File
                            {
                                // After # becomes a space and spaces collapse, the line starts
                                // with one space, so Split puts an empty string at index 0. " MHZ
                                // S DB R 50" gives the unit at index 1 and the format at index 3;
                                // an unknown keyword throws.
                                vector = vector.Replace('#', ' ');
                                vector = CrunchLine(vector);
                                split = vector.Split(delimiters);
                                vector = split[1];
                                if (vector == "HZ")
                                    freqmult = 1;
                                else if (vector == "KHZ")
                                    freqmult = 1000;
                                else if (vector == "MHZ")
                                    freqmult = 1000000;
                                else if (vector == "GHZ")
                                    freqmult = 1000000000;
                                else
                                    throw new Exception("");
                                vector = split[3];
                                if (vector == "DB")
                                    cMode = ConvMode.LogMagPhase;
                                else if (vector == "MA")
                                    cMode = ConvMode.MagPhase;
                                else if (vector == "RI")
                                    cMode = ConvMode.RealImag;
                                else
                                    throw new Exception("");
                            }
                            else //begin parsing the S parameters
                            {
                                rows++;
                                vector = CrunchLine(vector); //compresses lines
                                split = vector.Split(delimiters);
                                // Exactly nine fields are required: the frequency and four value
                                // pairs.
                                if (split.Length != 9)
                                {
                                    throw new Exception("");
                                }

                                // Compares the multiplier with 1e9 to pick the GHz path; other
                                // units just scale, e.g. 250 under MHZ gives 2.5e8 Hz.
                                if (Math.Abs(freqmult - 1000000000) > double.Epsilon)
                                {
                                    FreqList.Add(freqmult * Convert.ToDouble(split[0], System.Globalization.CultureInfo.InvariantCulture));
                                }
                                else
                                {
                                    strparts = split[0].Split('.');
                                    // For GHz values with exactly nine fractional digits, joining
                                    // the digit groups yields the Hz value directly, with no
                                    // floating-point multiply by 1e9; e.g. "1.234567890" becomes
                                    // 1234567890 Hz. Any other fraction length is scaled normally.
                                    if ((strparts.Length > 1) && (strparts[1].Length == 9))
                                    {
                                        //We have precision issues in ATE software where the ATE software loses pecision due an error in writing precison of 9 at ".012345678"
                                        FreqList.Add(Convert.ToDouble(strparts[0] + strparts[1]));
                                    }
                                    else
                                    {
                                        FreqList.Add(freqmult * Convert.ToDouble(split[0], System.Globalization.CultureInfo.InvariantCulture));
                                    }

                                }

                                // Columns arrive as S11, S21, S12, S22, so S21 is filled from
                                // fields 3–4 and S12 from fields 5–6.
                                S11.Add(ConvertSParam(cMode, split[1], split[2]));
                                S21.Add(ConvertSParam(cMode, split[3], split[4]));
                                S12.Add(ConvertSParam(cMode, split[5], split[6]));
                                S22.Add(ConvertSParam(cMode, split[7], split[8]));
                            }
                        }
                        numstrings += 1;
                    }
                }
            }
            return rows;
        }

        /// <summary>
        /// Collapses runs of spaces and tabs to single spaces by repeating the double-space
        /// replacement until the length is stable; a run of five spaces goes 5→3→2→1. Ends are not
        /// trimmed.
        /// </summary>
        public string CrunchLine(string inputline)
        {
            inputline = inputline.Replace('\t', ' ');
            StringBuilder builder = new StringBuilder(inputline);

            int len = 0;

            while (len != builder.Length)
            {
                len = builder.Length;
                builder.Replace("  ", " ");
            }

            return builder.ToString();
        }

        /// <summary>
        /// Returns the pair as real/imaginary. In DB mode the first value becomes 10^(dB/20), e.g.
        /// -20 dB gives 0.1. In DB and MA the angle is converted from degrees and the polar pair
        /// projected, so 1 at 90° gives about 0+1j. RI values are used unchanged, and both strings
        /// are parsed with invariant culture.
        /// </summary>
        public FloatComplex ConvertSParam(ConvMode convmode, string sx, string sy)
        {
            double X = dzero;
            double Y = dzero;
            double parta = Convert.ToDouble(sx, System.Globalization.CultureInfo.InvariantCulture);
            double partb = Convert.ToDouble(sy, System.Globalization.CultureInfo.InvariantCulture);

            switch (convmode)
            {
                case ConvMode.LogMagPhase:
                    parta = Math.Pow(valten, onedtwenty * parta);
                    partb = partb * KPID180;
                    X = parta * Math.Cos(partb);
                    Y = parta * Math.Sin(partb);
                    break;
                case ConvMode.MagPhase:
                    partb = partb * KPID180;
                    X = parta * Math.Cos(partb);
                    Y = parta * Math.Sin(partb);
                    break;
                case ConvMode.RealImag:
                    X = parta;
                    Y = partb;
                    break;
            }
            return new FloatComplex(X, Y);
        }



        //here begins writing
        public void writes2pfile(int convmode, string filename, MTEnum.ChannelEnum chanNum)
        {
            // Writes with zeroMatch set to false.
            writes2pfile(convmode, filename, chanNum, false);
        }
        /// <summary>
        /// Output is a time-stamped comment, then a GHz option line with a 50-ohm reference, then
        /// one row per point in the column order LoadS2PFile expects. convmode is cast to ConvMode;
        /// a value outside the three modes leaves the format keyword empty.
        /// </summary>
        public void writes2pfile(int convmode, string filename, MTEnum.ChannelEnum chanNum, bool zeroMatch)     
        {


            using (StreamWriter ws = new StreamWriter(filename))
            {
                string output = "";
                FloatComplex reim;
                double factor = 1e-9;

                ConvMode cmode = (ConvMode)convmode;

                ws.NewLine = System.Environment.NewLine;

                ws.WriteLine("! {0}", System.DateTime.Now.ToString());

                switch (cmode)
                {
                    case ConvMode.LogMagPhase:
                        output = "DB";
                        break;
                    case ConvMode.MagPhase:
                        output = "MA";
                        break;
                    case ConvMode.RealImag:
                        output = "RI";
                        break;
                }

                ws.WriteLine("# GHZ S {0} R 50.0", output);
                
                // Without a system instance the passivity/causality step is skipped and the stored
                // values go straight to the rows.
                if (SystemControl.Instance != null)
                {
                    // The channel's SnP settings supply the tolerance, whether to make the data
                    // passive or causal, and which comes first; this step runs before any row is
                    // written.
                    ISnPSetups snpSetups = SystemControl.Instance.ChannelCollection[chanNum].TransmisionReflection.SnPSetups;
                    bool unbounded = false,
                        bPassivity = true,
                        bCausality = true;

                    bool bOutgoingS21MissingIsSE = false;
                    bool bOutgoingS12MissingIsSE = false;
                    double toleranceFactor = snpSetups.PassivityTolerance;
                    AC_MiddleTierPublic.Utilities.HelperClass.ApplyPassivityCausalityIfNeeded(this.S11, this.S12, null, null,
                        this.S21, this.S22, null, null, null, null, null, null, null, null, null, null,
                        MTEnum.PortNumberEnum.Port1, toleranceFactor, snpSetups.MakePassive, snpSetups.MakeCausal,
                        snpSetups.PassivityFirst, this.NumPoints, ref unbounded, ref bPassivity, ref bCausality,
                        snpSetups.IsHarmonicSweep, out bOutgoingS21MissingIsSE, out bOutgoingS12MissingIsSE);
                    // Failures are reported to the settings object only when the system is not
                    // under remote control, and unbounded is passed along with each report.
                    if (!SystemControl.Instance.InRemote)
                    {
                        if (!bPassivity)
                        {
                            snpSetups.MakePassiveFailed(unbounded);
                        }

                        if (!bCausality)
                        {
                            snpSetups.MakeCausalFailed(unbounded);
                        }
                    }
                }

                for (int i = 0; i < NumPoints; i++)
                {
                    // Hz become GHz with twelve decimals, e.g. 2.4e9 is written as 2.400000000000.
                    // Read back, this takes the scaled path, because the fraction has twelve
                    // digits rather than nine.
                    ws.Write("{0,0:F12}", factor * FreqList[i]);

                    reim = ConvertSParamOut(cmode, S11[i], zeroMatch);
                    ws.Write(formfloat(reim.Real));
                    ws.Write(formfloat(reim.Imag));

                    reim = ConvertSParamOut(cmode, S21[i], false);
                    ws.Write(formfloat(reim.Real));
                    ws.Write(formfloat(reim.Imag));

                    reim = ConvertSParamOut(cmode, S12[i], false);
                    ws.Write(formfloat(reim.Real));
                    ws.Write(formfloat(reim.Imag));

                    reim = ConvertSParamOut(cmode, S22[i], zeroMatch);
                    ws.Write(formfloat(reim.Real));
                    ws.WriteLine(formfloat(reim.Imag));
                }
            }


        }

        /// <summary>
        /// One leading space for negative numbers and two otherwise keeps the columns aligned once
        /// the minus sign is counted. Values use eight-decimal exponent form, e.g. -0.25 becomes "
        /// -2.50000000E-001".
        /// </summary>
        public string formfloat(float n)
        {
            string outputstring = "";

            if (n < fzero)
            {
                outputstring = string.Format(" {0,0:E8}", n);
            }
            else
            {
                outputstring = string.Format("  {0,0:E8}", n);
            }
            return outputstring;
        }

        /// <summary>
        /// Converts real/imaginary to the output format. DB is 10·log10(re²+im²), equal to
        /// 20·log10|S|, so 0.1+0j gives -20; MA is the magnitude; both give the angle in degrees
        /// from Atan2. An exact zero would give an infinite log, so in DB it is written as -100 dB
        /// at 0°, and in the other modes as 0, 0.
        /// </summary>
        public FloatComplex ConvertSParamOut(ConvMode convmode, FloatComplex rei, bool zeroMatch)
        {
            double X = dzero;
            double Y = dzero;
            double real = rei.Real;
            double imag = rei.Imag;

            if ((rei.Real == fzero) && (rei.Imag == fzero))
            {
                X = real;
                Y = imag;

                if (convmode == ConvMode.LogMagPhase)
                {
                    X = -100.0;
                    Y = 0;
                }
            }
            else
            {
                switch (convmode)
                {
                    case ConvMode.LogMagPhase:
                        X = valten * Math.Log10(real * real + imag * imag);
                        Y = K180DPI * Math.Atan2(imag, real);
                        break;
                    case ConvMode.MagPhase:
                        X = Math.Sqrt(real * real + imag * imag);
                        Y = K180DPI * Math.Atan2(imag, real);
                        break;
                    case ConvMode.RealImag:
                        X = real;
                        Y = imag;
                        break;
                }
            }
            return new FloatComplex(X, Y);
        }


        #endregion

        #region debug
        public void SwapS2PData()
        {
            // Exchanges the port-1 and port-2 data (S11 with S22, S12 with S21) without touching
            // frequencies. S22 ends up as a new copy of the old S11 list, and references taken
            // from the properties before the call still point to the old lists.
            List<FloatComplex> temp = new List<FloatComplex>(s11);
            s11 = s22;
            s22 = temp;

            temp = s12;
            s12 = s21;
            s21 = temp;
        }
        #endregion debug

    }

}
