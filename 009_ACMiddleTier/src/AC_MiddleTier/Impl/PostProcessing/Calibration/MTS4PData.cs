/*
 * Holds four-port S-parameter data as a frequency list plus sixteen complex lists keyed S11..S44,
 * kept in the base class's freqlist and list, with one value per frequency. Data enters through
 * the constructors, which fill every parameter with zeroval on a given frequency grid, or through
 * LoadFile, which parses a Touchstone-style text file where each point spans four lines.
 * writeValues emits the same four-line row layout, so a written file loads back. ReassignPorts
 * permutes the sixteen lists in place using the Ports and SparamsByPort tables. Every list must
 * keep NumPoints entries in step with the frequency list, since all methods index them by the same
 * point index.
 */
using System;
using System.Collections.Generic;
using CenterSpace.NMath.Core;
using System.Globalization;
using System.IO;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    /// <summary>
    /// S4P data (a frequency and the sixteen parameters S11..S44 per point), the four-port sibling
    /// of MTS3PData. Noise figure, the 4-port optical measurements and the equation editor read
    /// .s4p files through it, interpolate onto it and reassign its ports.
    /// </summary>
    internal class MTS4PData : MTSXPData, IS4PData
    {
        /// <summary>This data seen as its 2-port and 3-port parts.</summary>
        public IS2PData IS2PData { get { return this; } }
        /// <summary>
        /// Both views return this same object, so writes through either view change this data.
        /// </summary>
        public IS3PData IS3PData { get { return this; } }

        #region constructors
        /// <summary>
        /// Copies the given frequencies, so later changes to the caller's array do not reach this
        /// data.
        /// </summary>
        public MTS4PData(double[] Frequency)
        {
            // All sixteen parameter lists start as zeroval at every frequency, so callers can
            // assign by index right away.
            NumPoints = Frequency.Length;

            freqlist = new List<Double>(NumPoints);
            list = new Dictionary<SparamSXPEnum, List<FloatComplex>>();
            // S11 through S44 are the first sixteen, contiguous members of the enum.
            for (SparamSXPEnum ss = SparamSXPEnum.S11; ss <= SparamSXPEnum.S44; ss++)
            {
                // Each list starts empty and grows by one zeroval per frequency in the loop below.
                list.Add(ss, new List<FloatComplex>());
            }

            for (int i = 0; i < NumPoints; ++i)
            {
                freqlist.Add(Frequency[i]);
                foreach (KeyValuePair<SparamSXPEnum, List<FloatComplex>> pair in list)
                {
                    // Every parameter gets a value at each frequency, keeping all lists the same
                    // length as freqlist.
                    pair.Value.Add(zeroval);
                }
            }
        }

        public MTS4PData(List<Double> freqs)
        {
            NumPoints = freqs.Count;
            // A trailing -1.0 in freqs is an end marker and is dropped from the point count.
            if (freqs[numpoints - 1] == -1.0)
            {
                NumPoints = freqs.Count - 1;
            }
            // Only the first NumPoints frequencies are copied, so a dropped -1.0 end marker never
            // reaches freqlist.
            freqlist = new List<Double>(NumPoints);
            list = new Dictionary<SparamSXPEnum, List<FloatComplex>>();
            for (SparamSXPEnum ss = SparamSXPEnum.S11; ss <= SparamSXPEnum.S44; ss++)
            {
                // Capacity is preset to the point count because exactly NumPoints values are added
                // below.
                list.Add(ss, new List<FloatComplex>(NumPoints));
            }

            for (int i = 0; i < NumPoints; ++i)
            {
                freqlist.Add(freqs[i]);
                foreach (KeyValuePair<SparamSXPEnum, List<FloatComplex>> pair in list)
                {
                    pair.Value.Add(zeroval);
                }
            }
        }

        /// <summary>
        /// Reads the file directly; unlike the other constructors, the point count comes from how
        /// many points LoadFile parsed.
        /// </summary>
        public MTS4PData(string filename)
        {
            int numstrings = 0;

            if (File.Exists(filename))
            {
                // The lists are created empty before LoadFile runs because LoadFile appends to
                // them through FreqList and the S properties.
                freqlist = new List<Double>();
                list = new Dictionary<SparamSXPEnum, List<FloatComplex>>();
                for (SparamSXPEnum ss = SparamSXPEnum.S11; ss <= SparamSXPEnum.S44; ss++)
                {
                    list.Add(ss, new List<FloatComplex>());
                }

                try
                {
                    // numstrings is passed by ref so that, if parsing throws partway, it still
                    // holds how many lines LoadFile had finished.
                    NumPoints = LoadFile(filename, ref numstrings);
                }
                catch
                {
                    // Any failure inside LoadFile, including the empty exceptions it throws for a
                    // bad unit, format or token count, is reported as this one corrupted-file
                    // message with the line count.
                    throw new Exception("S4P file " + filename + " line " + numstrings.ToString() + MTConstants.SnPCorruptedMessage);
                }
            }
            else
            {
                // A missing file throws here, before any list is created.
                throw new Exception("File " + filename + " not found");
            }
        }
        #endregion

        #region properties

        /// <summary>
        /// Each getter returns the stored list itself, so a caller's edits change this data; the
        /// internal setters replace the whole list for that parameter.
        /// </summary>
        public List<FloatComplex> S13
        {
            get
            {
                return list[SparamSXPEnum.S13];
            }

            internal set
            {
                list[SparamSXPEnum.S13] = value;
            }
        }

        public List<FloatComplex> S23
        {
            get
            {
                return list[SparamSXPEnum.S23];
            }

            internal set
            {
                list[SparamSXPEnum.S23] = value;
            }
        }

        public List<FloatComplex> S32
        {
            get
            {
                return list[SparamSXPEnum.S32];
            }

            internal set
            {
                list[SparamSXPEnum.S32] = value;
            }
        }

        public List<FloatComplex> S31
        {
            get
            {
                return list[SparamSXPEnum.S31];
            }

            internal set
            {
                list[SparamSXPEnum.S31] = value;
            }
        }

        public List<FloatComplex> S33
        {
            get
            {
                return list[SparamSXPEnum.S33];
            }

            internal set
            {
                list[SparamSXPEnum.S33] = value;
            }
        }

        public List<FloatComplex> S14
        {
            get
            {
                return list[SparamSXPEnum.S14];
            }

            internal set
            {
                list[SparamSXPEnum.S14] = value;
            }
        }

        public List<FloatComplex> S41
        {
            get
            {
                return list[SparamSXPEnum.S41];
            }

            internal set
            {
                list[SparamSXPEnum.S41] = value;
            }
        }

        public List<FloatComplex> S24
        {
            get
            {
                return list[SparamSXPEnum.S24];
            }

            internal set
            {
                list[SparamSXPEnum.S24] = value;
            }
        }

        public List<FloatComplex> S42
        {
            get
            {
                return list[SparamSXPEnum.S42];
            }

            internal set
            {
                list[SparamSXPEnum.S42] = value;
            }
        }

        public List<FloatComplex> S34
        {
            get
            {
                return list[SparamSXPEnum.S34];
            }

            internal set
            {
                list[SparamSXPEnum.S34] = value;
            }
        }

        public List<FloatComplex> S43
        {
            get
            {
                return list[SparamSXPEnum.S43];
            }

            internal set
            {
                list[SparamSXPEnum.S43] = value;
            }
        }

        public List<FloatComplex> S44
        {
            get
            {
                return list[SparamSXPEnum.S44];
            }

            internal set
            {
                list[SparamSXPEnum.S44] = value;
            }
        }
        #endregion

        #region methods

        /// <summary>
        /// writesFile writes the points through this; like the base class, the values are written
        /// as stored.
        /// </summary>
        protected override void writeValues(StreamWriter sw, double multiplier, ConvMode cnvmode)
        {
            // Each point is written as four lines in row order (S11..S14, S21..S24, S31..S34,
            // S41..S44), the same layout LoadFile expects to read back.
            for (int i = 0; i < NumPoints; ++i)
            {
                // For each point, the frequency is scaled by multiplier (for instance, 1E-9 turns
                // a stored 2.5E9 into 2.5), then each parameter is passed through ConvertSParleOut
                // and written as a real and imaginary pair.
                FloatComplex val;

                // freq
                sw.Write("{0,0:F12}", (multiplier * FreqList[i]));

                // s11
                val = ConvertSParamOut(cnvmode, S11[i]);
                sw.Write(formfloat(val.Real));
                sw.Write(formfloat(val.Imag));

                // s12
                val = ConvertSParamOut(cnvmode, S12[i]);
                sw.Write(formfloat(val.Real));
                sw.Write(formfloat(val.Imag));

                // s13
                val = ConvertSParamOut(cnvmode, S13[i]);
                sw.Write(formfloat(val.Real));
                sw.Write(formfloat(val.Imag));

                // s14
                val = ConvertSParamOut(cnvmode, S14[i]);
                sw.Write(formfloat(val.Real));
                // WriteLine after every fourth parameter ends one matrix row, so each point takes
                // four text lines.
                sw.WriteLine(formfloat(val.Imag));

                // s21
                val = ConvertSParamOut(cnvmode, S21[i]);
                sw.Write(formfloat(val.Real));
                sw.Write(formfloat(val.Imag));

                // s22
                val = ConvertSParamOut(cnvmode, S22[i]);
                sw.Write(formfloat(val.Real));
                sw.Write(formfloat(val.Imag));

                // s23
                val = ConvertSParamOut(cnvmode, S23[i]);
                sw.Write(formfloat(val.Real));
                sw.Write(formfloat(val.Imag));

                // s24
                val = ConvertSParamOut(cnvmode, S24[i]);
                sw.Write(formfloat(val.Real));
                sw.WriteLine(formfloat(val.Imag));

                // s31
                val = ConvertSParamOut(cnvmode, S31[i]);
                sw.Write(formfloat(val.Real));
                sw.Write(formfloat(val.Imag));

                // s32
                val = ConvertSParamOut(cnvmode, S32[i]);
                sw.Write(formfloat(val.Real));
                sw.Write(formfloat(val.Imag));

                // s33
                val = ConvertSParamOut(cnvmode, S33[i]);
                sw.Write(formfloat(val.Real));
                sw.Write(formfloat(val.Imag));

                // s34
                val = ConvertSParamOut(cnvmode, S34[i]);
                sw.Write(formfloat(val.Real));
                sw.WriteLine(formfloat(val.Imag));

                // s41
                val = ConvertSParamOut(cnvmode, S41[i]);
                sw.Write(formfloat(val.Real));
                sw.Write(formfloat(val.Imag));

                // s42
                val = ConvertSParamOut(cnvmode, S42[i]);
                sw.Write(formfloat(val.Real));
                sw.Write(formfloat(val.Imag));

                // s43
                val = ConvertSParamOut(cnvmode, S43[i]);
                sw.Write(formfloat(val.Real));
                sw.Write(formfloat(val.Imag));

                // s44
                val = ConvertSParamOut(cnvmode, S44[i]);
                sw.Write(formfloat(val.Real));
                sw.WriteLine(formfloat(val.Imag));
            }
        }

        // read line and forgive people who
        // use (1) continuation characters and (2) no crlf
        string ReadLine(StreamReader reader)
        {
            // Continuation lines get the same Trim and invariant upper-casing as the first line of
            // a point in LoadFile.
            string line = reader.ReadLine();
            line = line.Trim().ToUpper(CultureInfo.InvariantCulture);

            // CrunchLine runs here on each line and again on the joined four lines in LoadFile.
            line = CrunchLine(line);

            // pad front with one seperator so the lines of a point stay apart once joined
            return " " + line;
        }

        public override int LoadFile(string filename, ref int numstrings)
        {
            // Counts data points only; option, blank and comment lines do not add to it.
            int pointCount = 0;

            using (StreamReader reader = new StreamReader(filename))
            {
                Boolean isEOF = false;

                const string seperators = " ";
                // Tokens are split on a single space; the token counts below rely on CrunchLine's
                // handling of runs of separators.
                char[] dl = seperators.ToCharArray(0, 1);
                string[] strb = null;

                string line = null;

                // asume ghz in first line but take whatever is there
                double freqmultiplier = 1E9;
                // MagPhase first line format but take whatever is there.
                ConvMode loadMode = ConvMode.MagPhase;

                // Reads until the end of the file, so option lines may come anywhere; each one
                // applies only to the points that follow it.
                while (!isEOF)
                {
                    line = reader.ReadLine();
                    if (line == null)
                    {
                        isEOF = true;
                    }
                    else
                    {
                        // Upper-casing with the invariant culture lets the unit and format tokens
                        // match in any letter case.
                        line = line.Trim().ToUpper(CultureInfo.InvariantCulture);

                        // skip blank/comment lines
                        if (line != "" && line[0] != '!' && line[0] != ';')
                        {
                            // The option line carries the frequency unit as its second token and
                            // the data format as its fourth.
                            if (line[0] == '#')
                            {
                                // Replacing '#' with a space lets it split like any other
                                // separator, so the tokens are read at indexes 1 and 3.
                                line = line.Replace('#', ' ');
                                line = CrunchLine(line);
                                strb = line.Split(dl);

                                //  parse second token for frequency multiplier
                                line = strb[1];
                                if (line == "HZ")
                                {
                                    freqmultiplier = 1;
                                }
                                else if (line == "KHZ")
                                {
                                    freqmultiplier = 1000;
                                }
                                else if (line == "MHZ")
                                {
                                    freqmultiplier = 1E6;
                                }
                                else if (line == "GHZ")
                                {
                                    freqmultiplier = 1E9;
                                }
                                else
                                {
                                    // An unknown unit throws; the file constructor turns this into
                                    // the corrupted-file message.
                                    throw new Exception("");
                                }

                                // parse fourth token for data format: RI, MA, DB
                                line = strb[3];
                                // DB, MA and RI select log-magnitude/phase, magnitude/phase and
                                // real/imaginary parsing of each value pair in ConvertSParam.
                                if (line == "DB")
                                {
                                    loadMode = ConvMode.LogMagPhase;
                                }
                                else if (line == "MA")
                                {
                                    loadMode = ConvMode.MagPhase;
                                }
                                else if (line == "RI")
                                {
                                    loadMode = ConvMode.RealImag;
                                }
                                else
                                {
                                    // An unknown format throws as well, so no point is read with a
                                    // format the file did not name.
                                    throw new Exception("");
                                }
                            }
                            else
                            {
                                // Any line that is not blank, a comment or an option line is taken
                                // as the start of a point.
                                pointCount++;

                                // a point spans this line and the next three, one per row
                                line += ReadLine(reader);
                                // The next three raw lines are appended without checking for
                                // comments or option lines, so a point's four rows must follow one
                                // another.
                                line += ReadLine(reader);
                                line += ReadLine(reader);

                                // The joined text is crunched again so the separators added by
                                // ReadLine leave no empty tokens between rows.
                                line = CrunchLine(line);
                                strb = line.Split(dl);

                                // the frequency plus a pair for each of the sixteen parameters
                                if (strb.Length != 33)
                                {
                                    // A point with more or fewer than 33 tokens throws, and the
                                    // constructor reports it as corrupted.
                                    throw new Exception("");
                                }

                                // Frequencies are stored in hertz: a value of 1.5 under GHZ is
                                // stored as 1.5E9.
                                FreqList.Add(freqmultiplier * (Convert.ToDouble(strb[0], CultureInfo.InvariantCulture)));
                                // Token pairs 1-2 through 31-32 are read in row order S11..S14,
                                // S21..S24, S31..S34, S41..S44, matching writeValues.
                                S11.Add(ConvertSParam(loadMode, strb[1], strb[2]));
                                S12.Add(ConvertSParam(loadMode, strb[3], strb[4]));
                                S13.Add(ConvertSParam(loadMode, strb[5], strb[6]));
                                S14.Add(ConvertSParam(loadMode, strb[7], strb[8]));
                                S21.Add(ConvertSParam(loadMode, strb[9], strb[10]));
                                S22.Add(ConvertSParam(loadMode, strb[11], strb[12]));
                                S23.Add(ConvertSParam(loadMode, strb[13], strb[14]));
                                S24.Add(ConvertSParam(loadMode, strb[15], strb[16]));
                                S31.Add(ConvertSParam(loadMode, strb[17], strb[18]));
                                S32.Add(ConvertSParam(loadMode, strb[19], strb[20]));
                                S33.Add(ConvertSParam(loadMode, strb[21], strb[22]));
                                S34.Add(ConvertSParam(loadMode, strb[23], strb[24]));
                                S41.Add(ConvertSParam(loadMode, strb[25], strb[26]));
                                S42.Add(ConvertSParam(loadMode, strb[27], strb[28]));
                                S43.Add(ConvertSParam(loadMode, strb[29], strb[30]));
                                S44.Add(ConvertSParam(loadMode, strb[31], strb[32]));
                            }
                        }
                        // Counts every non-null line read in this loop, including blank and
                        // comment lines; the three continuation lines of a point are not counted.
                        numstrings++;
                    }
                }
            }

            // The file constructor stores this count as NumPoints.
            return pointCount;
        }

        /// <summary>
        /// Rewrites every parameter so that the value stored under Sij comes from the parameter
        /// whose ports are portList[i] and portList[j]; the point count and frequencies stay
        /// unchanged. portList must map the four ports.
        /// </summary>
        public void ReassignPorts(IDictionary<PortNumberEnum, PortNumberEnum> portList)
        {
            // Values are copied rather than shared, so the snapshot keeps the old data while the
            // live lists are overwritten.
            IDictionary<SparamSXPEnum, List<FloatComplex>> data = new Dictionary<SparamSXPEnum, List<FloatComplex>>();
            foreach (KeyValuePair<SparamSXPEnum, List<FloatComplex>> pair in list)
            {
                // A snapshot, so that parameters already overwritten are not read back as sources.
                data.Add(pair.Key, new List<FloatComplex>(pair.Value));
            }

            // Row and column indexes 0..3 stand for Port1..Port4 in both lookup tables.
            for (int row = 0; row < 4; row++)
            {
                for (int col = 0; col < 4; col++)
                {
                    SparamSXPEnum to = SparamsByPort[row, col];
                    // The source is found by mapping each port through portList and back to an
                    // index; for example, with Port1 and Port2 swapped, S12 (row 0, col 1) reads
                    // Port2 and Port1, that is, indexes 1 and 0, and takes the old S21.
                    SparamSXPEnum from = SparamsByPort[Array.IndexOf(Ports, portList[Ports[row]]), Array.IndexOf(Ports, portList[Ports[col]])];
                    // Values are written into the existing list objects, so lists already handed
                    // out by the getters see the reassigned data.
                    List<FloatComplex> target = list[to];
                    for (int i = 0; i < target.Count; ++i)
                    {
                        // Reads at each index of the target, so the source list must be at least
                        // as long, which holds while all lists keep NumPoints entries.
                        target[i] = data[from][i];
                    }
                }
            }
        }

        /// <summary>
        /// Index i holds the port of row or column i in SparamsByPort; Array.IndexOf gives the
        /// reverse lookup.
        /// </summary>
        private static readonly PortNumberEnum[] Ports = { PortNumberEnum.Port1, PortNumberEnum.Port2, PortNumberEnum.Port3, PortNumberEnum.Port4 };

        /// <summary>
        /// Entry [row, col] is the parameter S(row+1)(col+1), so the table turns a port pair into
        /// the key used in list.
        /// </summary>
        private static readonly SparamSXPEnum[,] SparamsByPort =
        {
            { SparamSXPEnum.S11, SparamSXPEnum.S12, SparamSXPEnum.S13, SparamSXPEnum.S14 },
            { SparamSXPEnum.S21, SparamSXPEnum.S22, SparamSXPEnum.S23, SparamSXPEnum.S24 },
            { SparamSXPEnum.S31, SparamSXPEnum.S32, SparamSXPEnum.S33, SparamSXPEnum.S34 },
            { SparamSXPEnum.S41, SparamSXPEnum.S42, SparamSXPEnum.S43, SparamSXPEnum.S44 }
        };

        #endregion
    }
}
