/*
 * Holds two-port S-parameter data as a frequency list and four parallel complex lists (S11, S12,
 * S21, S22), and moves it to and from S2P text. Constructors build it from parallel lists, a keyed
 * dictionary, another instance, or a bare frequency set with zero-filled parameters. They can also
 * read a file through LoadS2PFile, which uses CrunchLine to normalise spacing and ConvertSParam to
 * turn each DB, MA or RI pair into real/imaginary form. writes2pfile reverses this with
 * ConvertSParamOut and formfloat. Index i means the same point in all five lists, and NumPoints is
 * the count every loop trusts.
 */
namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using AC_MiddleTierPublic.PostProcessing.Calibration;
    using CenterSpace.NMath.Core;
    using System.IO;
    using FrequencyValue = System.Double;

    public partial class MTS2PData : IMTS2PData
    {
        /// <summary>
        /// Setting this does not resize any list; the copy constructor and writes2pfile index all
        /// five lists up to NumPoints, so it must stay no larger than the shortest list.
        /// </summary>
        public int NumPoints
        {
            get { return numpoints; }
            set { numpoints = value; }
        }

        /// <summary>
        /// Returns the live list, not a copy, so callers that add or remove entries change this
        /// object and must keep all five lists the same length.
        /// </summary>
        public List<FrequencyValue> FreqList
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
        /// Copies point by point into freshly created lists, so later adds or removes on the
        /// caller's lists do not reach this object. All five inputs must have the same count; with
        /// zero entries the result is an empty set of lists.
        /// </summary>
        public MTS2PData(List<FrequencyValue> Oflist, List<FloatComplex> OS11, List<FloatComplex> OS12, List<FloatComplex> OS21, List<FloatComplex> OS22)
        {
            // Each constructor sets the conversion constants itself: the degree-to-radian and
            // radian-to-degree factors, and 10 and 0.05 for magnitude = 10^(0.05 × dB).
            KPID180 = Math.PI / 180;
            K180DPI = 180 / Math.PI;
            valten = (double)10.0;
            onedtwenty = (double)0.05;
            zeroval = new FloatComplex(0, 0);
            int num = Oflist.Count;
            if ((num == OS11.Count) && (num == OS12.Count) && (num == OS21.Count) && (num == OS22.Count))
            {
                freqlist = new List<FrequencyValue>();
                s11 = new List<FloatComplex>();
                s12 = new List<FloatComplex>();
                s21 = new List<FloatComplex>();
                s22 = new List<FloatComplex>();
                NumPoints = num;
				for( int i=0; i<NumPoints; i++ )
                {
					FreqList.Add( Oflist[i] );
					S11.Add( OS11[i] );
					S12.Add( OS12[i] );
					S21.Add( OS21[i] );
					S22.Add( OS22[i] );
				}
			}
			else
            {
				throw (new System.Exception("Element count mismatch in components to copy"));
			}
		}



        // new constructor would enable us to get rid of dependency with Calibration Namespace.

        public MTS2PData(System.Collections.Generic.IDictionary<AC_MiddleTierPublic.MTEnum.SparamSXPEnum
                                                                    , System.Collections.Generic.List<CenterSpace.NMath.Core.FloatComplex>> list
                        , System.Collections.Generic.List<double> Oflist)
        {
            KPID180 = System.Math.PI / 180;
            K180DPI = 180 / System.Math.PI;
            valten = (double)10.0;
            onedtwenty = (double)0.05;
            zeroval = new FloatComplex(0, 0);
            // The point count comes only from the frequency list. Each of the four dictionary
            // entries must exist and hold at least that many values, otherwise the indexer below
            // throws; values beyond the count are ignored.
            int num = Oflist.Count;
            {
                freqlist = new System.Collections.Generic.List<FrequencyValue>();
                s11 = new System.Collections.Generic.List<FloatComplex>();
                s12 = new System.Collections.Generic.List<FloatComplex>();
                s21 = new System.Collections.Generic.List<FloatComplex>();
                s22 = new System.Collections.Generic.List<FloatComplex>();
                NumPoints = num;
                for (int i = 0; i < NumPoints; i++)
                {
                    FreqList.Add(Oflist[i]);
                    S11.Add(list[AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S11][i]);
                    S12.Add(list[AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S12][i]);
                    S21.Add(list[AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S21][i]);
                    S22.Add(list[AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S22][i]);
                }
            }

        }

        /// <summary>
        /// Produces its own set of lists holding the same entries as other, reading other.NumPoints
        /// values from each of other's lists.
        /// </summary>
        public MTS2PData(MTS2PData other)
        {
            KPID180 = Math.PI / 180;
            K180DPI = 180 / Math.PI;
            valten = (double)10.0;
            onedtwenty = (double)0.05;
            zeroval = new FloatComplex(0, 0);
            freqlist = new List<FrequencyValue>();
            s11 = new List<FloatComplex>();
            s12 = new List<FloatComplex>();
            s21 = new List<FloatComplex>();
            s22 = new List<FloatComplex>();
            NumPoints = other.NumPoints;
            for( int i=0; i<NumPoints; i++ )
            {
                FreqList.Add(other.FreqList[i]);
                S11.Add(other.S11[i]);
                S12.Add(other.S12[i]);
                S21.Add(other.S21[i]);
                S22.Add(other.S22[i]);
            }
        }

        /// <summary>
        /// Creates one point per frequency with every S-parameter set to 0+0j, pre-sizing each list
        /// to the point count; values filled in later replace these zeros by index.
        /// </summary>
        public MTS2PData(double[] Frequency)
        {
            KPID180 = Math.PI / 180;
            K180DPI = 180 / Math.PI;
            valten = (double)10.0;
            onedtwenty = (double)0.05;
            zeroval = new FloatComplex(0, 0);
            NumPoints = Frequency.Length;
            freqlist = new List<FrequencyValue>(NumPoints);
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
            KPID180 = Math.PI / 180;
            K180DPI = 180 / Math.PI;
            valten = (double)10.0;
            onedtwenty = (double)0.05;
            zeroval = new FloatComplex(0, 0);
            int numstrings = 0;
            if (File.Exists(filename))
            {
                // The lists must exist before LoadS2PFile runs, because it appends to them through
                // the properties.
                freqlist = new List<FrequencyValue>();
                s11 = new List<FloatComplex>();
                s12 = new List<FloatComplex>();
                s21 = new List<FloatComplex>();
                s22 = new List<FloatComplex>();
                try
                {
                    NumPoints = LoadS2PFile(filename, ref numstrings);
                }
                catch (Exception)
                {
                    // Any parse error, whatever its type, is replaced by this message. numstrings
                    // then holds the number of lines fully handled before the failing one, e.g. 2
                    // when the third line is bad.
                    throw (new Exception("S2P file " + filename + " line " + numstrings + " is corrupted"));
                }
            }
            else
            {
                throw (new Exception("File " + filename + " not found"));
            }
        }

        public MTS2PData(List<double> freqs)
        {
            KPID180 = Math.PI / 180;
            K180DPI = 180 / Math.PI;
            valten = (double)10.0;
            onedtwenty = (double)0.05;
            zeroval = new FloatComplex(0, 0);
            NumPoints = freqs.Count;
            // Treats a trailing -1.0 as an end marker rather than a frequency: {1e9, 2e9, -1.0}
            // gives two points. A -1.0 anywhere else is kept as a frequency.
            if (freqs[numpoints - 1] == -1.0)
            {
                NumPoints = freqs.Count - 1;
            }
            freqlist = new List<FrequencyValue>(NumPoints);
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

        /// <summary>
        /// Reads the file line by line and appends to the existing lists rather than replacing
        /// them, returning only the number of data rows read in this call. numstrings counts every
        /// line handled so far (comments, option line and data) for use in error messages.
        /// </summary>
        public int LoadS2PFile(string filename, ref int numstrings)
        {
            // initialize variables
            int numPoints = 0;

            using( System.IO.StreamReader mySr = new System.IO.StreamReader(filename) )
            {
                bool flag = false;  // indicates exit
                string delimiter = " ";
                char[] delimit = delimiter.ToCharArray();
                string[] splits = null;
                string splitsub = null;
                // Without an option line, values are read as GHz and magnitude/angle; an option
                // line changes these for the lines that follow it.
                double convertState = 1e9;
                ConvMode convMode = ConvMode.MagPhase;
                
                while (!flag)
                {
                    splitsub = mySr.ReadLine();
                    if (splitsub == null)
                    {
                        flag = true;
                        continue;
                    }
                    // Lines are trimmed and upper-cased first, so comment markers are found even
                    // after leading spaces and unit and format keywords match in any case.
                    splitsub = splitsub.Trim().ToUpper();
                    if ((splitsub == "") || (splitsub[0] == '!') || (splitsub[0] == ';'))
                    {
                        numstrings++;
                        continue;
                    }
                    switch( splitsub[0] )
                    {
                        case '#':
                            // Replacing # with a space and collapsing spaces leaves one leading
                            // space, so Split yields an empty first field. "# GHZ S MA R 50"
                            // becomes ["", "GHZ", "S", "MA", "R", "50"], which is why the unit is
                            // at index 1 and the format at index 3.
                            splitsub = splitsub.Replace('#', ' ');
                            splitsub = CrunchLine(splitsub);
                            splits = splitsub.Split(delimit);
                            splitsub = splits[1];
                            switch (splitsub)
                            {
                                case "HZ": convertState = 1.0; break;
                                case "KHZ": convertState = 1e3; break;
                                case "MHZ": convertState = 1e6; break;
                                case "GHZ": convertState = 1e9; break;
                                // An unknown unit or format keyword throws; the constructor turns
                                // this into the corrupted-line message.
                                default: throw (new Exception(""));
                            }
                            splitsub = splits[3];
                            switch (splitsub)
                            {
                                case "DB": convMode = ConvMode.LogMagPhase; break;
                                case "MA": convMode = ConvMode.MagPhase; break;
                                case "RI": convMode = ConvMode.RealImag; break;
                                default: throw (new Exception(""));
                            }
                            break;
                        default:
                            numPoints++;
                            splitsub = CrunchLine(splitsub);
                            splits = splitsub.Split(delimit);
                            // A data row must have exactly nine fields: the frequency plus a value
                            // pair for each of the four parameters. Any other count throws.
                            if (splits.Length != 9)
                            {
                                throw (new Exception(""));
                            }
                            // The frequency is scaled to Hz, e.g. 2.5 under MHZ gives 2.5e6.
                            // Invariant culture means a period is the decimal separator whatever
                            // the machine's locale.
                            FreqList.Add(convertState * Convert.ToDouble(splits[0], System.Globalization.CultureInfo.InvariantCulture));
                            S11.Add(ConvertSParam(convMode, splits[1], splits[2]));
                            // The file's column order is S11, S21, S12, S22, so the third and
                            // fourth fields go to S21 before S12.
                            S21.Add(ConvertSParam(convMode, splits[3], splits[4]));
                            S12.Add(ConvertSParam(convMode, splits[5], splits[6]));
                            S22.Add(ConvertSParam(convMode, splits[7], splits[8]));
                            break;
                    }
                    numstrings++;
                }
            }
            return numPoints;

        }

        /// <summary>
        /// Turns tabs into spaces, then repeatedly replaces double spaces with single ones until
        /// the length stops changing; e.g. four spaces shrink to two and then one. Leading and
        /// trailing runs are reduced to one space but not removed.
        /// </summary>
        public string CrunchLine(string inputline)
        {
            inputline = inputline.Replace('\t', ' ');
            StringBuilder s = new StringBuilder(inputline);
            int slength;
            int slastlength = 0;
            while ((slength = s.Length) != slastlength)
            {
                slastlength = slength;
                s.Replace("  ", " ");
            }
            return s.ToString();
        }


        /// <summary>
        /// Converts one value pair to real/imaginary. In DB mode the magnitude is 10^(0.05 × dB),
        /// so -6.0206 dB gives 0.5; MA takes the magnitude as given. Both then turn the angle from
        /// degrees to radians and project it, so 0.5 at 180° gives about -0.5+0j. RI passes the
        /// pair through.
        /// </summary>
        public FloatComplex ConvertSParam(ConvMode convmode, string sx, string sy)
        {
            double outr = dzero;
            double outi = dzero;
            double locr = Convert.ToDouble( sx, System.Globalization.CultureInfo.InvariantCulture );
            double loci = Convert.ToDouble( sy, System.Globalization.CultureInfo.InvariantCulture );
            switch( convmode )
            {
                case ConvMode.LogMagPhase:
                    locr = Math.Pow(valten, onedtwenty * locr); 
                    loci *= KPID180; 
                    outr = locr * Math.Cos(loci); 
                    outi = locr * Math.Sin(loci); 
                    break;
                
                case ConvMode.MagPhase:     
                    loci *= KPID180; 
                    outr = locr * Math.Cos(loci); 
                    outi = locr * Math.Sin(loci); 
                    break;

                case ConvMode.RealImag:     
                    outr = locr; 
                    outi = loci; 
                    break;
            }
            return new FloatComplex(outr, outi);
        }

        /// <summary>
        /// Writes a comment line with the current time, then an option line declaring GHz, the
        /// chosen format and a 50-ohm reference. After that comes one row per point, in the column
        /// order LoadS2PFile reads. convmode is cast to ConvMode; a value outside the three modes
        /// leaves the format keyword empty.
        /// </summary>
        public void writes2pfile(int convmode, string filename)
        {
            using( System.IO.StreamWriter fptr = new System.IO.StreamWriter(filename) )
            {
                string convstrg = "";
                FloatComplex final;
                double DVG = 1E-9;
                ConvMode ConvModeEnum = (ConvMode)convmode;
                
                fptr.NewLine = Environment.NewLine;
                fptr.WriteLine("! {0}", DateTime.Now.ToString());
                switch( ConvModeEnum )
                {
                    case ConvMode.LogMagPhase: convstrg = "DB"; break;
                    case ConvMode.MagPhase: convstrg = "MA"; break;
                    case ConvMode.RealImag: convstrg = "RI"; break;
                }
                fptr.WriteLine("# GHZ S {0} R 50.0", convstrg);
                for (int i = 0; i < NumPoints; i++)
                {
                    // Frequencies are stored in Hz and written in GHz with twelve decimals, e.g.
                    // 1.5e9 becomes 1.500000000000.
                    fptr.Write("{0,0:F12}", DVG * FreqList[i]);
                    final = ConvertSParamOut(ConvModeEnum, S11[i]);
                    fptr.Write(formfloat(final.Real));
                    fptr.Write(formfloat(final.Imag));
                    final = ConvertSParamOut(ConvModeEnum, S21[i]);
                    fptr.Write(formfloat(final.Real));
                    fptr.Write(formfloat(final.Imag));
                    final = ConvertSParamOut(ConvModeEnum, S12[i]);
                    fptr.Write(formfloat(final.Real));
                    fptr.Write(formfloat(final.Imag));
                    final = ConvertSParamOut(ConvModeEnum, S22[i]);
                    fptr.Write(formfloat(final.Real));
                    fptr.WriteLine(formfloat(final.Imag));
                }
            }
        }

        /// <summary>
        /// Pads non-negative values with two spaces and negative ones with one, so the minus sign
        /// takes the extra column and fields line up. Values use eight-decimal exponent form, e.g.
        /// 0.5 becomes "  5.00000000E-001".
        /// </summary>
        public string formfloat(float n)
        {
            string formstr = "";
            if (n < fzero)
            {
                formstr = string.Format(" {0,0:E8}", n);
            }
            else
            {
                formstr = string.Format("  {0,0:E8}", n);
            }
            return formstr;
        }

        /// <summary>
        /// Inverse of ConvertSParam. DB is 10·log10(re²+im²), which equals 20·log10 of the
        /// magnitude, so 0.5+0j gives about -6.02; MA is the magnitude. Both report the angle in
        /// degrees from Atan2, between -180 and 180. An exact zero is returned as 0+0j in every
        /// mode, which keeps the log away from zero.
        /// </summary>
        public FloatComplex ConvertSParamOut(ConvMode convmode, FloatComplex rei)
        {
            double outr = dzero;
            double outi = dzero;
            double locr = rei.Real;
            double loci = rei.Imag;
            if (rei.Real == fzero && rei.Imag == fzero)
            {
                outr = locr;
                outi = loci;
            }
            else
            {
                switch( convmode )
                {
                    case ConvMode.LogMagPhase:
                        outr = valten * Math.Log10(locr * locr + loci * loci);
                        outi = K180DPI * Math.Atan2(loci, locr);
                        break;

                    case ConvMode.MagPhase:
                        outr = Math.Sqrt(locr * locr + loci * loci);
                        outi = K180DPI * Math.Atan2(loci, locr);
                        break;

                    case ConvMode.RealImag:
                        outr = locr;
                        outi = loci;
                        break;
                }
            }
            return new FloatComplex(outr, outi);
        }

        /// <summary>
        /// Swap two port data
        /// </summary>
        public void SwapS2PData()
        {
            // Exchanges the port-1 and port-2 data, S11 with S22 and S12 with S21, leaving
            // frequencies alone. The properties then return different list objects, so a list
            // reference fetched before the swap still points at its old data.
            List<FloatComplex> temp = new List<FloatComplex>(s11);
            s11 = s22;
            s22 = temp;

            temp = s12;
            s12 = s21;
            s21 = temp;
        }

    }
}
