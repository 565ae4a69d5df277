/*
 * Holds S-parameter data for S1P and S2P (Touchstone-style) files: one frequency list plus one
 * complex list per S-term, kept in a dictionary keyed by the term enum. A constructor builds the
 * frequency list and the dictionary first; LoadFile then appends to them through the S11–S22
 * properties, and its returned row count becomes NumPoints. Reading converts each dB,
 * magnitude/angle or real/imaginary pair to a complex value. Writing goes the other way: a public
 * writesFile overload writes the header, then hands each row to the virtual writeValues, which
 * converts values back with ConvertSParamOut and formats them. MTS1PData narrows the same flow to
 * a single S11 term with three-column rows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic.Utilities;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{

    internal abstract partial class MTSXPData : AC_MiddleTierPublic.PostProcessing.Calibration.IMTSXPData
    {
        /// <summary>
        /// KPID180 equals pi/180, so 90 degrees times KPID180 gives pi/2; K180DPI is its inverse
        /// and is used on output.
        /// </summary>
        const double KPID180 = (2 * Math.PI) / 360; //degrees to radians
        const double K180DPI = 180 / Math.PI;						  //radians to degrees
        /// <summary>
        /// valten and onedtwenty turn a dB value into a linear magnitude on read, as 10^(dB/20),
        /// and a power into dB on write, as 10*log10(power).
        /// </summary>
        const double valten = 10;
        const double onedtwenty = 1.0 / 20.0;
        /// <summary>
        /// Shared zero value that the frequency-only constructors use to prefill every term, and
        /// that the zeroing ConvertSParamOut overload returns in place of a real value.
        /// </summary>
        protected FloatComplex zeroval = new FloatComplex(DefaultValues.Zero, DefaultValues.Zero);

        /// <summary>
        /// Returns the live list, not a copy; LoadFile appends parsed frequencies through this
        /// property.
        /// </summary>
        public List<double> FreqList
        {
            get
            {         
                return freqlist;
            }
        }

        /// <summary>
        /// The setter is public and is not checked against the list lengths, so the value must
        /// never exceed the length of FreqList or any S-term list, because writeValues indexes all
        /// of them from 0 to NumPoints - 1.
        /// </summary>
        public int NumPoints
        {
            get
            {
                return numpoints;
            }
            set
            {
                numpoints = value;
            }
        }

        /// <summary>
        /// Each S-term property reads the dictionary entry for its key and throws if that key was
        /// never added; the internal setter swaps in a whole list object, which SwapS2PData relies
        /// on.
        /// </summary>
        public List<FloatComplex> S11
        {
            get
            {     
                return list[MTEnum.SparamSXPEnum.S11];
            }
            internal set
            {
                list[MTEnum.SparamSXPEnum.S11] = value;
            }
        }

        public List<FloatComplex> S12
        {
            get
            {
                return list[MTEnum.SparamSXPEnum.S12];
            }
            internal set
            {
                list[MTEnum.SparamSXPEnum.S12] = value;
            }
        }
        public List<FloatComplex> S21
        {
            get
            {
                return list[MTEnum.SparamSXPEnum.S21];
            }
            internal set
            {
                list[MTEnum.SparamSXPEnum.S21] = value;
            }
        }
        public List<FloatComplex> S22
        {
            get
            {
                return list[MTEnum.SparamSXPEnum.S22];
            }
            internal set
            {
                list[MTEnum.SparamSXPEnum.S22] = value;
            }
        }

        public MTSXPData()
        {
        }

        /// <summary>
        /// Any failure inside LoadFile, whether a bad header, a wrong column count or an unparsable
        /// number, is replaced by one message naming the file and the value of linenum.
        /// </summary>
        public MTSXPData(string filename)
        {
            Int32 linenum = 0;
            if (File.Exists(filename))
            {
                // The frequency list and the dictionary must exist before LoadFile runs, because
                // LoadFile appends through FreqList and S11–S22 and does not create them.
                freqlist = new List<double>();
                list = new Dictionary<MTEnum.SparamSXPEnum, List<FloatComplex>>();
                list = new Dictionary<MTEnum.SparamSXPEnum, List<FloatComplex>>();
                // The loop walks the enum in declaration order from S11 to S22 and adds an empty
                // list for every key in that range.
                for (MTEnum.SparamSXPEnum idx = MTEnum.SparamSXPEnum.S11; idx <= MTEnum.SparamSXPEnum.S22; idx++)
                {
                    list.Add(idx, new List<FloatComplex>());
                }
                try
                {
                    // linenum is passed by ref so that, if parsing throws, it still holds the
                    // count of lines fully processed before the bad one. That count is the
                    // zero-based index of the failing line.
                    NumPoints = LoadFile(filename, ref linenum);
                }
                catch (Exception)
                {
                    throw new Exception("S2P file " + filename + " line " + linenum.ToString() + " is corrupted");
                }
            }
            else
            {
                throw new Exception("File " + filename + " not found");
            }
        }

        /// <summary>
        /// Builds an all-zero data set on a given frequency grid, one zero per point in each of
        /// S11, S12, S21 and S22. It needs at least one frequency, because an empty list makes the
        /// index below -1 and throws.
        /// </summary>
        public MTSXPData(List<double> freqs)
        {
            NumPoints = freqs.Count;
            // A last frequency of exactly -1.0 is left out of the points. For example, freqs {1e9,
            // 2e9, -1.0} gives NumPoints 2.
            if (freqs[numpoints - 1] == -1.0)	 //patch for lower cal kits
            {
                NumPoints = freqs.Count-1;
            }
            freqlist = new List<double>(NumPoints);
            list = new Dictionary<MTEnum.SparamSXPEnum, List<FloatComplex>>();
            for (MTEnum.SparamSXPEnum idx = MTEnum.SparamSXPEnum.S11; idx <= MTEnum.SparamSXPEnum.S33; idx++)
            {
                list.Add(idx, new List<FloatComplex>());
            }

            // The frequencies are copied, so later changes to the caller's list do not reach this
            // object.
            for (Int32 f = 0; f < NumPoints; f++)
            {
                freqlist.Add(freqs[f]);
                S11.Add(zeroval);
                S12.Add(zeroval);
                S21.Add(zeroval);
                S22.Add(zeroval);
            }
        }

		/// <summary>
		/// Empties every list in place instead of replacing it, so outside references to these
		/// lists see them emptied too. Any exception is logged and not rethrown.
		/// </summary>
		public void CleanAndClear()
		{
			try
			{
				if (freqlist != null)
				{
					if (freqlist.Count > DefaultValues.Zero)
					{
                        freqlist.Clear();
                        // Capacity is dropped only when the list had elements, which frees the
                        // backing array.
                        freqlist.Capacity = DefaultValues.Zero;
					}
				}
				if (list != null)
				{
					foreach (KeyValuePair<MTEnum.SparamSXPEnum, List<FloatComplex>> keyValue in list)
					{
						if (keyValue.Value.Count > DefaultValues.Zero)
						{
                            keyValue.Value.Clear();
                            // The term lists are trimmed only when HelperFunctions.CallTrimExcess
                            // returns true for them; otherwise they are cleared and keep their
                            // capacity.
                            if (HelperFunctions.CallTrimExcess(keyValue.Value))
                            {
                                keyValue.Value.TrimExcess();
                                keyValue.Value.Capacity = keyValue.Value.Count;
                            }
						}
					}
				}
			}
			catch (Exception ex)
			{
				MtELWrapper.WriteErrorToEventLog("Exception caught in CleanAndClear of MTSXPData.cs", ex);
			}
		}

        /// <summary>
        /// function is virtual so our tests can avoid doing file loads and hit the read directly in most cases
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public virtual Int32 LoadFile(string filename, ref Int32 numstrings)
        {
            // This local count shadows the numpoints field. It is the return value, and the
            // constructor stores it through NumPoints.
            Int32 numpoints = 0;
            using (StreamReader sr = new StreamReader(filename))
            {
                bool endoffile = false;
                String linestring = " ";
                char[] sepchar = linestring.ToCharArray();
                String[] words = null;
                String word = null;
                // With no option line before the data, frequencies are taken as GHz and pairs as
                // magnitude/angle. An option line changes these for the rows after it.
                double freqmult = 1.0e9;
                ConvMode convmode = ConvMode.MagPhase;

                while (endoffile == false)
                {
                    // Each line is trimmed and upper-cased, so "ghz" and "GHZ" match alike. Empty
                    // lines and lines starting with '!' only advance the line count.
                    word = sr.ReadLine();
                    if (word == null)
                    {
                        endoffile = true;
                        break;
                    }
                    //trim and uppshift
                    word = word.Trim().ToUpper();
                    // ignore lines without data or comment lines
                    if (word != "" && word[0] != '!')
                    {
                        if (word[0] == '#')
                        {
                            Int32 freqindex = 0;
                            Int32 logmag = 0;
                            // uppshifted	# <FREQ UNIT> S <FORMAT> R <NUMBER>
                            word = word.Replace('#', ' ');
                            // The '#' became a space and CrunchLine keeps one leading space, so
                            // the split yields an empty first token. For "# GHz S MA R 50" the
                            // words are "", "GHZ", "S", "MA", "R", "50", which is why the unit is
                            // read at index 1 and the format at index 3.
                            word = CrunchLine(word);
                            words = word.Split(sepchar);
                            // A header with too few tokens throws IndexOutOfRangeException here;
                            // an unknown unit throws below. The constructor reports either as a
                            // corrupted file.
                            word = words[freqindex + 1];
                            if (word == "HZ")
                            {
                                freqmult = 1.0;
                            }
                            else if (word == "KHZ")
                            {
                                freqmult = 1000.0;
                            }
                            else if (word == "MHZ")
                            {
                                freqmult = 1000000.0;
                            }
                            else if (word == "GHZ")
                            {
                                freqmult = 1000000000.0;
                            }
                            else
                            {
                                throw new Exception();
                            }
                            // DB, MA and RI pick how each following value pair is turned into a
                            // complex number in ConvertSParam.
                            word = words[logmag + 3];
                            if (word == "DB")
                            {
                                convmode = ConvMode.LogMagPhase;
                            }
                            else if (word == "MA")
                            {
                                convmode = ConvMode.MagPhase;
                            }
                            else if (word == "RI")
                            {
                                convmode = ConvMode.RealImag;
                            }
                            else
                            {
                                throw new Exception();
                            }
                        }
                        else   //convert the line to data
                        {
                            // The count rises before the row is validated, but a bad row throws
                            // and the count is then discarded with it.
                            numpoints++;

                            word = CrunchLine(word);
                            words = word.Split(sepchar);
                            //throw away the data as a file error
                            if (words.Length != 9)
                            {
                                // An S2P row must split into exactly 9 tokens: a frequency and
                                // four value pairs. A row with trailing text or a missing value is
                                // rejected.
                                throw new Exception();
                            }
                            // Frequencies are stored in Hz. For example, "1.5" under a GHZ header
                            // becomes 1.5e9.
                            FreqList.Add((freqmult * Convert.ToDouble(words[0], System.Globalization.CultureInfo.InvariantCulture)));
                            S11.Add(ConvertSParam(convmode, words[1], words[2]));
                            // The row order is S11, S21, S12, S22, so columns 3–4 go to S21 and
                            // 5–6 to S12; writeValues writes them back in the same order.
                            S21.Add(ConvertSParam(convmode, words[3], words[4]));
                            S12.Add(ConvertSParam(convmode, words[5], words[6]));
                            S22.Add(ConvertSParam(convmode, words[7], words[8]));
                        }

                    }
                    // The count rises only after a line is fully handled, including skipped lines,
                    // so it never counts the line that failed.
                    numstrings++;
                }
            }
            return numpoints;
        }

        /// <summary>
        /// Turns tabs and carriage returns into spaces and collapses each run of spaces to one, so
        /// Split on a single space yields one token per field. Leading or trailing single spaces
        /// stay.
        /// </summary>
        public string CrunchLine(string inputline)
        {
            //scan thru as a state machine removing extra blanks and tabs and nl and cr from line
            inputline = inputline.Replace('\t', ' ');
            inputline = inputline.Replace('\r', ' ');
            StringBuilder sb = new StringBuilder(inputline);
            Int32 prevlen;
            Int32 currlen = 0;
            // Each pass replaces non-overlapping double spaces, so a run of three needs two
            // passes. For "a   b": length 5, then 4, then 3, then 3 again, which stops the loop.
            // currlen starts at 0 so at least two passes run.
            do
            {
                prevlen = currlen;
                sb.Replace("  ", " ");
                currlen = sb.Length;
            } while (currlen != prevlen);
            return sb.ToString();
        }

        /// <summary>
        /// Converts one stored pair to a complex value. Text that fails to parse is passed on as
        /// an exception, so the caller can report the file as corrupted.
        /// </summary>
        public FloatComplex ConvertSParam(ConvMode convmode, string sx, string sy)
        {
            double resx = dzero;
            double resy = dzero;
            double valx = dzero;
            double valy = dzero;
            // Parsing uses the invariant culture, so the decimal mark must be '.'. A value such as
            // "0,5" throws FormatException, which the constructor reports as corruption.
            valx = Convert.ToDouble(sx, System.Globalization.CultureInfo.InvariantCulture);
            valy = Convert.ToDouble(sy, System.Globalization.CultureInfo.InvariantCulture);
            switch (convmode)
            {
                case ConvMode.LogMagPhase:
                    // dB to linear magnitude, then polar to rectangular. For example, -6 dB at 90
                    // degrees gives magnitude about 0.501 and the complex value (0, 0.501).
                    valx = Math.Pow(valten, onedtwenty * valx);	//convert to hypotenuse
                    valy *= KPID180;							//convert from degrees to radians	   
                    resx = valx * Math.Cos(valy);
                    resy = valx * Math.Sin(valy);
                    break;
                case ConvMode.MagPhase:
                    // Same polar conversion without the dB step: magnitude 0.5 at 180 degrees
                    // gives about (-0.5, 0).
                    valy *= KPID180;    
                    resx = valx * Math.Cos(valy);
                    resy = valx * Math.Sin(valy);
                    break;
                case ConvMode.RealImag:
                    resx = valx;
                    resy = valy;
                    break;
            }
            return new FloatComplex(resx, resy);
        }


        /// <summary>Writes the file for a channel, with the values as measured.</summary>
        public void writesFile(int convmode, string filename, MTEnum.ChannelEnum chanNum)
        {
            writesFile(convmode, filename, chanNum, false, false);
        }

        /// <summary>
        /// Writes the file for a channel; the rows go through the channel's writeValues, which
        /// applies the channel's passivity/causality setups and writes zero for the match terms
        /// (zeroMatch) or the coupling terms (zeroCoupling) where a derived type asks for it.
        /// </summary>
        public void writesFile(int convmode, string filename, MTEnum.ChannelEnum chanNum, bool zeroMatch, bool zeroCoupling)
        {
            // Each row goes to the channel overload of writeValues with the channel and both
            // flags. In this class that overload ignores them and writes the plain rows.
            writesFile(convmode, filename, (sw, multiplier, cnvmode) => writeValues(sw, multiplier, cnvmode, chanNum, zeroMatch, zeroCoupling));
        }

        //write out the sparams file
        public void writesFile(Int32 convmode, string filename)
        {
            // Writes every point with no channel handling, through the writeValues override of the
            // actual type.
            writesFile(convmode, filename, (sw, multiplier, cnvmode) => writeValues(sw, multiplier, cnvmode));
        }

        /// <summary>
        /// The whole file is rewritten on each call. The header is written first, then writeRows
        /// writes one line per point.
        /// </summary>
        private void writesFile(Int32 convmode, string filename, Action<StreamWriter, double, ConvMode> writeRows)
        {
            using(StreamWriter sw = new StreamWriter(filename))
            {
                string str = "";
                // Stored frequencies are in Hz, so scaling by 1e-9 writes GHz, which matches the
                // "# GHZ" option line below. For example, 1.5e9 Hz is written as 1.500000000000.
                double multiplier = 1.0e-9;
                ConvMode cnvmode = (ConvMode)convmode;
                sw.NewLine = Environment.NewLine;
                // The first line is a '!' comment, which LoadFile skips when the file is read
                // back.
                sw.WriteLine("! {0}", DateTime.Now.ToString());
                switch (cnvmode)
                {
                    case ConvMode.LogMagPhase:
                        str = "DB";
                        break;
                    case ConvMode.MagPhase:
                        str = "MA";
                        break;
                    case ConvMode.RealImag:
                        str = "RI";
                        break;
                }
                // The option line always states GHz and a 50.0 reference; only the DB/MA/RI token
                // follows convmode.
                sw.WriteLine("# GHZ S {0} R 50.0", str);
                // The stream stays open until the row writer returns, and the using block disposes
                // it even if a row throws.
                writeRows(sw, multiplier, cnvmode);
            }

        }

        protected virtual void writeValues(StreamWriter sw, double multiplier, ConvMode cnvmode)
        {
            for (Int32 i = DefaultValues.Zero; i < NumPoints; i++)
            {
                // The frequency has 12 fixed decimals and no leading separator; each formfloat
                // value brings its own leading spaces.
                sw.Write("{0,0:F12}", multiplier * FreqList[i]);
                FloatComplex value = ConvertSParamOut(cnvmode, S11[i]);
                sw.Write(formfloat(value.Real));
                sw.Write(formfloat(value.Imag));

                // S21 is written before S12 to keep the column order LoadFile reads.
                value = ConvertSParamOut(cnvmode, S21[i]);
                sw.Write(formfloat(value.Real));
                sw.Write(formfloat(value.Imag));

                value = ConvertSParamOut(cnvmode, S12[i]);
                sw.Write(formfloat(value.Real));
                sw.Write(formfloat(value.Imag));

                value = ConvertSParamOut(cnvmode, S22[i]);
                sw.Write(formfloat(value.Real));
                sw.WriteLine(formfloat(value.Imag));
            }

        }

        /// <summary>
        /// Writes the value in E8 notation. A negative value gets one leading space and any other
        /// value gets two, so the minus sign takes the extra slot and the columns line up. For
        /// example, 0.5 becomes "  5.00000000E-001" and -0.5 becomes " -5.00000000E-001".
        /// </summary>
        public string formfloat(float n)
        {
            string res = "";
            if (n < fzero)
            {
                res = string.Format(" {0,0:E8}", n);
            }
            else
            {
                res = string.Format("  {0,0:E8}", n);
            }
            return res;
        }

        /// <summary>
        /// Converts a stored complex value to the output pair. Exact zero is written as 0,0, or as
        /// -100 dB at 0 degrees in dB mode, because log10(0) would give negative infinity.
        /// </summary>
        public FloatComplex ConvertSParamOut(ConvMode convmode, FloatComplex rei)
        {
            double resx = dzero;
            double resy = dzero;
            double tempreal = rei.Real;
            double tempimag = rei.Imag;
            // Only exact zero in both parts takes this path; in magnitude/angle and real/imaginary
            // modes it writes 0 and 0 unchanged.
            if (rei.Real == fzero && rei.Imag == fzero)
            {
                resx = tempreal;
                resy = tempimag;
                if (convmode == ConvMode.LogMagPhase)
                    resx = -100.0;
            }
            else
            {
                switch (convmode)
                {
                    case ConvMode.LogMagPhase:
                        // 10*log10 of the squared magnitude equals 20*log10 of the magnitude, with
                        // no square root needed. For example, (0.5, 0) gives about -6.02 dB at 0
                        // degrees, which ConvertSParam turns back into 0.5.
                        resx = valten * Math.Log10(tempreal * tempreal + tempimag * tempimag);	//convert to hypotenuse
                        resy = K180DPI * Math.Atan2(tempimag, tempreal);							//convert from radians to degrees
                        break;
                    case ConvMode.MagPhase:
                        resx = Math.Sqrt(tempreal * tempreal + tempimag * tempimag);	    	//convert to hypotenuse
                        // Atan2 keeps the quadrant, so the angle lies in -180 to 180 degrees;
                        // (-0.5, 0) gives 180.
                        resy = K180DPI * Math.Atan2(tempimag, tempreal);							//convert from radians to degrees
                        break;
                    case ConvMode.RealImag:
                        resx = tempreal;
                        resy = tempimag;
                        break;
                }
            }
            return new FloatComplex(resx, resy);
        }

        /// <summary>
        /// Swaps ports 1 and 2 by exchanging S11 with S22 and S12 with S21. The point count and
        /// frequencies stay the same.
        /// </summary>
        public void SwapS2PData()
        {
            // S11 is copied into a new list before S22 replaces it. The S12/S21 swap below
            // exchanges the list objects themselves.
            List<FloatComplex> temp = new List<FloatComplex>(S11);
            S11 = S22;
            S22 = temp;
            temp = S12;
            S12 = S21;
            S21 = temp;
        }

        /// <summary>
        /// Returns the same dictionary this object uses, so changes made through it change this
        /// object's data.
        /// </summary>
        public IDictionary<MTEnum.SparamSXPEnum, List<FloatComplex>> SparamData
        {
            get { return list; }
        }

        /// <summary>
        /// State shared by every member: numpoints is the point count, freqlist holds frequencies
        /// in Hz, and list maps each S-term to its complex values, index-aligned with freqlist.
        /// </summary>
        protected Int32 numpoints;
        protected List<double> freqlist;
        protected IDictionary<MTEnum.SparamSXPEnum, List<FloatComplex>> list;
        protected const double dzero = 0.0;
        protected const float fzero = 0.0f;

        /// <summary>
        /// The rows for a channel; a type that knows no channel-specific handling writes them as
        /// its plain writeValues does.
        /// </summary>
        protected virtual void writeValues(StreamWriter sw, double multiplier, ConvMode cnvmode, MTEnum.ChannelEnum chanNum,
                                           bool zeroMatch, bool zeroCoupling)
        {
            writeValues(sw, multiplier, cnvmode);
        }

        /// <summary>
        /// As ConvertSParamOut(convmode, rei), but a term that is to be zeroed (a match term with
        /// zeroMatch, a coupling term with zeroCoupling) is written as zero.
        /// </summary>
        public FloatComplex ConvertSParamOut(ConvMode convmode, FloatComplex rei, bool zeroMatch, bool zeroCoupling)
        {
            // Which terms count as match or coupling terms is not decided here: any true flag
            // zeroes the value, so callers pass the flags only for the terms they mean.
            return ConvertSParamOut(convmode, (zeroMatch || zeroCoupling) ? zeroval : rei);
        }

        /// <summary>
        /// Makes the stored data passive and/or causal in place, as the SnP setups ask.
        /// makePassivePassed/makeCausalPassed are cleared when that correction could not be made;
        /// failure is set when the data was not finite.
        /// </summary>
        protected void MakeCausalAndPassiveIfNeeded(double tolerance, bool makePassive, bool makeCausal, bool passivityFirst,
                                                    ref bool failure, ref bool makePassivePassed, ref bool makeCausalPassed, bool isHarmonicSweep)
        {
            // A term with no dictionary entry is passed as null, so an S1P object passes S11 and
            // fifteen nulls, and a 2-port object passes only the terms it holds.
            Func<MTEnum.SparamSXPEnum, List<FloatComplex>> s = key => list.ContainsKey(key) ? list[key] : null;
            HelperClass.ApplyPassivityCausalityIfNeeded(
                s(MTEnum.SparamSXPEnum.S11), s(MTEnum.SparamSXPEnum.S12), s(MTEnum.SparamSXPEnum.S13), s(MTEnum.SparamSXPEnum.S14),
                s(MTEnum.SparamSXPEnum.S21), s(MTEnum.SparamSXPEnum.S22), s(MTEnum.SparamSXPEnum.S23), s(MTEnum.SparamSXPEnum.S24),
                s(MTEnum.SparamSXPEnum.S31), s(MTEnum.SparamSXPEnum.S32), s(MTEnum.SparamSXPEnum.S33), s(MTEnum.SparamSXPEnum.S34),
                s(MTEnum.SparamSXPEnum.S41), s(MTEnum.SparamSXPEnum.S42), s(MTEnum.SparamSXPEnum.S43), s(MTEnum.SparamSXPEnum.S44),
                PortNumberEnum.PORT_ONE, tolerance, makePassive, makeCausal, passivityFirst, NumPoints,
                ref failure, ref makePassivePassed, ref makeCausalPassed, isHarmonicSweep);
        }
    }



    /// <summary>
    /// For S1P files they contain both a frequency and an S11 parameter.
    /// </summary>
    internal class MTS1PData : MTSXPData, IS1PData
    {
        /// <summary>
        /// Will load a list of zeros for S11.
        /// </summary>
        /// <param name="Frequency">A list of doubles representing the frequency</param>
        public MTS1PData(double[] Frequency)
        {
            // Fill the list with S1P data
            NumPoints = Frequency.Length;
            // The array form has no -1.0 check: every given frequency becomes a point, each paired
            // with a zero S11.
            freqlist = new List<double>(NumPoints);
            list = new Dictionary<MTEnum.SparamSXPEnum, List<FloatComplex>>();
            for (MTEnum.SparamSXPEnum idx = MTEnum.SparamSXPEnum.S11; idx <= MTEnum.SparamSXPEnum.S11; idx++)
            {
                list.Add(idx, new List<FloatComplex>());
            }

            for (Int32 count = 0; count < NumPoints; count++)
            {
                freqlist.Add(Frequency[count]);
                foreach (KeyValuePair<MTEnum.SparamSXPEnum, List<FloatComplex>> keyValue in list)
                {
                    keyValue.Value.Add(zeroval);
                }
            }
        }

        /// <summary>
        /// Will load a list of zeros for S11.
        /// </summary>
        /// <param name="freqs">A list of doubles representing the frequency</param>
        public MTS1PData(List<double> freqs)
        {
            // Same rule as the base list constructor: at least one frequency is required, and a
            // last value of -1.0 is not kept as a point.
            NumPoints = freqs.Count;
            if (freqs[numpoints - 1] == -1.0)	 //patch for lower cal kits
            {
                NumPoints = freqs.Count - 1;
            }
            freqlist = new List<double>(NumPoints);
            list = new Dictionary<MTEnum.SparamSXPEnum, List<FloatComplex>>();
            for (MTEnum.SparamSXPEnum idx = MTEnum.SparamSXPEnum.S11; idx <= MTEnum.SparamSXPEnum.S11; idx++)
            {
                list.Add(idx, new List<FloatComplex>(NumPoints));
            }

            for (Int32 count = 0; count < NumPoints; count++)
            {
                freqlist.Add(freqs[count]);
                foreach (KeyValuePair<MTEnum.SparamSXPEnum, List<FloatComplex>> keyValue in list)
                {
                    keyValue.Value.Add(zeroval);
                }
            }
        }

        /// <summary>
        /// For loading of an S1P file to the middletier.
        /// </summary>
        /// <param name="filename">The name of the S1P file to load</param>
        public MTS1PData(string filename)
        {
            Int32 linenum = 0;
            // The file's existence is checked on its full path; StreamReader then opens the name
            // as given, which resolves against the same working directory.
            if (File.Exists(Path.GetFullPath(filename)))
            {
                freqlist = new List<double>();
                list = new Dictionary<MTEnum.SparamSXPEnum, List<FloatComplex>>();
                for (MTEnum.SparamSXPEnum idx = MTEnum.SparamSXPEnum.S11; idx <= MTEnum.SparamSXPEnum.S11; idx++)
                {
                    list.Add(idx, new List<FloatComplex>());
                }
                try
                {
                    NumPoints = LoadFile(filename, ref linenum);
                }
                catch (Exception)
                {
                    throw new Exception("S1P file " + filename + " line " + linenum.ToString() + " is corrupted");
                }
            }
            else
            {
                throw new Exception("File " + filename + " not found");
            }
        }

        /// <summary>
        /// Each S1P row holds the frequency in GHz and one formatted S11 pair.
        /// </summary>
        protected override void writeValues(StreamWriter sw, double multiplier, ConvMode cnvmode)
        {
            for (int i = 0; i < NumPoints; i++)
            {
                sw.Write("{0,0:F12}", multiplier * FreqList[i]);
                FloatComplex value = ConvertSParamOut(cnvmode, S11[i]);
                sw.Write(formfloat(value.Real));
                sw.WriteLine(formfloat(value.Imag));
            }
        }

        /// <summary>
        /// Same parsing as the base LoadFile, with two differences: lines starting with ';' are
        /// also skipped as comments, and each data row must split into exactly 3 tokens, a
        /// frequency and one S11 pair.
        /// </summary>
        public override Int32 LoadFile(string filename, ref Int32 numstrings)
        {
            Int32 numpoints = 0;
            using (StreamReader sr = new StreamReader(filename))
            {
                bool endoffile = false;
                String linestring = " ";
                char[] sepchar = linestring.ToCharArray();
                String[] words = null;
                String word = null;
                double freqmult = 1.0e9;
                ConvMode convmode = ConvMode.MagPhase;

                while (endoffile == false)
                {
                    word = sr.ReadLine();
                    if (word == null)
                    {
                        endoffile = true;
                        break;
                    }
                    //trim and uppshift
                    word = word.Trim().ToUpper();
                    // ignore lines without data or comment lines
                    if (word != "" && word[0] != '!' && word[0] != ';')
                    {
                        // The header is read as in the base: the unit is the token at index 1 and
                        // the format is the token at index 3.
                        if (word[0] == '#')
                        {
                            Int32 freqindex = 0;
                            Int32 logmag = 0;
                            // uppshifted	# <FREQ UNIT> S <FORMAT> R <NUMBER>
                            word = word.Replace('#', ' ');
                            word = CrunchLine(word);
                            words = word.Split(sepchar);
                            word = words[freqindex + 1];
                            if (word == "HZ")
                            {
                                freqmult = 1.0;
                            }
                            else if (word == "KHZ")
                            {
                                freqmult = 1000.0;
                            }
                            else if (word == "MHZ")
                            {
                                freqmult = 1000000.0;
                            }
                            else if (word == "GHZ")
                            {
                                freqmult = 1000000000.0;
                            }
                            else
                            {
                                throw new Exception();
                            }
                            word = words[logmag + 3];
                            if (word == "DB")
                            {
                                convmode = ConvMode.LogMagPhase;
                            }
                            else if (word == "MA")
                            {
                                convmode = ConvMode.MagPhase;
                            }
                            else if (word == "RI")
                            {
                                convmode = ConvMode.RealImag;
                            }
                            else
                            {
                                throw new Exception();
                            }
                        }
                        else   //convert the line to data
                        {
                            numpoints++;

                            // A row such as "1.0  -3.2  45" becomes "1.0 -3.2 45", three tokens,
                            // so it passes the check below.
                            word = CrunchLine(word);
                            words = word.Split(sepchar);
                            //throw away the data as a file error
                            if (words.Length != 3)
                            {
                                throw new Exception();
                            }
                            FreqList.Add((freqmult * Convert.ToDouble(words[0], System.Globalization.CultureInfo.InvariantCulture)));
                            S11.Add(ConvertSParam(convmode, words[1], words[2]));
                        }

                    }
                    // As in the base, the line count rises only after a line is handled, so on
                    // failure it gives the zero-based index of the bad line.
                    numstrings++;
                }
            }
            return numpoints;
        }
    }
    
}
