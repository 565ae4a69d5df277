/*
 * Holds 8-port S-parameter data as one list of complex values per parameter S11 through S88, kept
 * in the inherited dictionary `list` keyed by SparamSXPEnum, next to a frequency list. The
 * constructors either pre-fill every list with zeroval for a given set of frequencies, load a file
 * through LoadFile, or reserve capacity only. LoadFile reads header lines for the frequency unit
 * and value format, then one frequency point per 16-line record of 129 tokens. writeValues writes
 * the same row order back, four value pairs per line. NumPoints must match the list counts,
 * because writeValues indexes every list up to it.
 */
using CenterSpace.NMath.Core;
using System;
using System.Globalization;
using System.IO;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace Rendalor.Calibration
{
    /// <summary>
    /// One object serves as 8-, 4-, 3- and 2-port data at once. The S-parameter properties are
    /// views into one shared dictionary, so reading S11 through one interface and writing it
    /// through another touch the same list.
    /// </summary>
    public class MTS8PData : MTSXPData, IS8PData, IS4PData, IS3PData, IS2PData, IMTSXPData
    {
        /// <summary>This data seen as its 2-port and 3-port parts.</summary>
        public IS2PData IS2PData { get { return this; } }
        /// <summary>
        /// Returns this same instance rather than a copy, so changes made through the 3-port view
        /// show up in the 8-port data.
        /// </summary>
        public IS3PData IS3PData { get { return this; } }

        /// <summary>
        /// Class for data and file handling of 8 port data
        /// </summary>
        /// <param name="Frequency">Frequency List to make s4p with</param>
        public MTS8PData(double[] Frequency, ISnPSetups snpSetups)
            : base(snpSetups)
        {
            // SnPSetups is stored here even though the base constructor has already received the
            // same object, so the property holds this value whatever the base does with it.
            SnPSetups = snpSetups;
            // The point count comes straight from the array length. An empty array gives zero
            // points and leaves every list empty.
            NumPoints = Frequency.Length;
            // The capacity is reserved up front because exactly NumPoints frequencies are appended
            // below.
            this.freqlist = new List<double>(NumPoints);
            this.list = new Dictionary<SparamSXPEnum, List<FloatComplex>>();

            // Each integer from 0 up to (int)S88 is cast back to SparamSXPEnum and gets its own
            // empty list. This expects the enum values to run contiguously from 0 and S88 to be
            // the highest one.
            for (int i = 0; i < (int)SparamSXPEnum.S88 + 1; i++)
            {
                this.list.Add((SparamSXPEnum)i, new List<FloatComplex>());
            }

            // Every list gets one entry per frequency point, so all lists end up with NumPoints
            // entries and can be indexed by writeValues or overwritten in place by position.
            for (int i = 0; i < NumPoints; i++)
            {
                this.freqlist.Add(Frequency[i]);
                foreach (KeyValuePair<SparamSXPEnum, List<FloatComplex>> kvp in this.list)
                {
                    // Every slot starts as the base class's zeroval, added once per parameter per
                    // point. For example, 3 frequencies give each list 3 zeroval entries.
                    kvp.Value.Add(zeroval);
                }

            }
        }

        /// <summary>
        /// Constructor for the Synthesized Seach Single Band s2p file
        /// </summary>
        /// <param name="freqs">Frequency list to synthesize</param>
        public MTS8PData(List<double> freqs, ISnPSetups snpSetups)
            : base(snpSetups)
        {
            // Works like the array constructor, but it also drops a trailing -1.0 entry from the
            // frequency list before sizing the data.
            SnPSetups = snpSetups;
            this.NumPoints = freqs.Count;
            // A last entry of exactly -1.0 is treated as a terminator rather than a frequency. For
            // example, {1e9, 2e9, -1.0} gives NumPoints 2. An empty list makes the index -1, and
            // the indexer throws.
            if (freqs[this.numpoints - 1] == -1.0)
            {
                this.NumPoints = freqs.Count - 1;
            }
            this.freqlist = new List<double>(NumPoints);

            this.list = new Dictionary<SparamSXPEnum, List<FloatComplex>>();

            for (int i = 0; i < (int)SparamSXPEnum.S88 + 1; i++)
            {
                // Unlike the array constructor, each list is created with capacity NumPoints,
                // although its count still starts at 0 until the fill loop below.
                this.list.Add((SparamSXPEnum)i, new List<FloatComplex>(NumPoints));
            }

            // The loop runs only up to NumPoints, so a dropped -1.0 terminator is never copied
            // into freqlist and never gets an S-parameter slot.
            for (int i = 0; i < NumPoints; i++)
			{
			    this.freqlist.Add(freqs[i]);
                foreach (KeyValuePair<SparamSXPEnum, List<FloatComplex>> kvp in this.list)
                {
                    kvp.Value.Add(zeroval);
                }

			}
        }

        /// <summary>
        /// Builds the data from a text file by delegating the parsing to LoadFile. A missing file
        /// or any parse failure ends in an exception, so no partly loaded object is returned.
        /// </summary>
        public MTS8PData(string filename, ISnPSetups snpSetups)
            : base(snpSetups)
        {
            SnPSetups = snpSetups;
            int numstrings = 0;
            // The existence check comes first, so a missing file throws "not found" before any
            // list is allocated.
            if(File.Exists(filename))
            {
                // The frequency list and every S-parameter list start empty here because LoadFile
                // only appends. Each record adds one frequency and one value to each list.
                freqlist = new List<double>();
                this.list = new Dictionary<SparamSXPEnum, List<FloatComplex>>();

                for (int i = 0; i < (int)SparamSXPEnum.S88 + 1; i++)
                {
                    this.list.Add((SparamSXPEnum)i, new List<FloatComplex>());
                }

                try
                {
                    // NumPoints becomes the number of data records LoadFile parsed. numstrings is
                    // passed by ref, so it still holds the running count if LoadFile throws
                    // partway through.
                    NumPoints = LoadFile(filename, ref numstrings);
                } catch {
                    // Any exception from LoadFile, including the empty-message ones it throws for
                    // bad headers or token counts, is replaced by a single message. That message
                    // carries the file name and the numstrings count reached before the failure.
                    throw new Exception("S4P file " + filename + " line " + numstrings.ToString() + MTConstants.SnPCorruptedMessage);
                }
            } else
            {
                throw new Exception("File " + filename + " not found");
            }
        }

        /// <summary>
        /// Constructor that will create a Cal Standards class, but not populate it.
        /// </summary>
        /// <param name="numPoints">Number of data points to create</param>
        public MTS8PData(int numPoints, ISnPSetups snpSetups)
            : base(snpSetups)
        {
            // NumPoints is set, but no entries are added. Every list has count 0, so indexing
            // S11[0] or calling writeValues throws until the caller fills the lists, for example
            // through the internal setters.
            SnPSetups = snpSetups;
            this.NumPoints = numPoints;
            this.list = new Dictionary<SparamSXPEnum, List<FloatComplex>>();

            // The capacity is reserved for numPoints entries per parameter, but capacity is not
            // count. freqlist is not assigned by this constructor.
            for (int i = 0; i < (int)SparamSXPEnum.S88 + 1; i++)
            {
                this.list.Add((SparamSXPEnum)i, new List<FloatComplex>(NumPoints));
            }

        }

        /// <summary>
        /// The get property for S13.
        /// </summary>
        public List<FloatComplex> S13
        {
            // Each S-parameter property reads its list from the shared dictionary by key. The
            // getter returns the stored list itself, so adding to or changing the returned list
            // changes this object's data directly.
            get { return this.list[SparamSXPEnum.S13]; }
            // The internal setter swaps the whole list for that key. The new list should have
            // NumPoints entries, because writeValues reads it by index.
            internal set { this.list[SparamSXPEnum.S13] = value; }
        }

        /// <summary>
        /// The get property for S31.
        /// </summary>
        public List<FloatComplex> S31
        {
            get { return this.list[SparamSXPEnum.S31]; }
            internal set { this.list[SparamSXPEnum.S31] = value; }
        }

        /// <summary>
        /// The get property for S23.
        /// </summary>
        public List<FloatComplex> S23
        {
            get { return this.list[SparamSXPEnum.S23]; }
            internal set { this.list[SparamSXPEnum.S23] = value; }
        }

        /// <summary>
        /// The get property for S32.
        /// </summary>
        public List<FloatComplex> S32
        {
            get { return this.list[SparamSXPEnum.S32]; }
            internal set { this.list[SparamSXPEnum.S32] = value; }
        }

        /// <summary>
        /// The get property for S33.
        /// </summary>
        public List<FloatComplex> S33
        {
            get { return this.list[SparamSXPEnum.S33]; }
            internal set { this.list[SparamSXPEnum.S33] = value; }
        }

        /// <summary>
        /// The get property for S14.
        /// </summary>
        public List<FloatComplex> S14
        {
            // S14 follows the same dictionary-backed pattern. S11, S12, S21 and S22 are not
            // declared here, but they are used in the same way by writeValues and LoadFile.
            get { return this.list[SparamSXPEnum.S14]; }
            internal set { this.list[SparamSXPEnum.S14] = value; }
        }

        /// <summary>
        /// The get property for S41.
        /// </summary>
        public List<FloatComplex> S41
        {
            get { return this.list[SparamSXPEnum.S41]; }
            internal set { this.list[SparamSXPEnum.S41] = value; }
        }

        /// <summary>
        /// The get property for S24.
        /// </summary>
        public List<FloatComplex> S24
        {
            get { return this.list[SparamSXPEnum.S24]; }
            internal set { this.list[SparamSXPEnum.S24] = value; }
        }

        /// <summary>
        /// The get property for S42.
        /// </summary>
        public List<FloatComplex> S42
        {
            get { return this.list[SparamSXPEnum.S42]; }
            internal set { this.list[SparamSXPEnum.S42] = value; }
        }

        /// <summary>
        /// The get property for S34.
        /// </summary>
        public List<FloatComplex> S34
        {
            get { return this.list[SparamSXPEnum.S34]; }
            internal set { this.list[SparamSXPEnum.S34] = value; }
        }

        /// <summary>
        /// The get property for S43.
        /// </summary>
        public List<FloatComplex> S43
        {
            get { return this.list[SparamSXPEnum.S43]; }
            internal set { this.list[SparamSXPEnum.S43] = value; }
        }

        /// <summary>
        /// The get property for S44.
        /// </summary>
        public List<FloatComplex> S44
        {
            get { return this.list[SparamSXPEnum.S44]; }
            internal set { this.list[SparamSXPEnum.S44] = value; }
        }

        /// <summary>
        /// The get property for S15.
        /// </summary>
        public List<FloatComplex> S15
        {
            // In LoadFile token order, S15 comes straight after S14 within row 1.
            get { return this.list[SparamSXPEnum.S15]; }
            internal set { this.list[SparamSXPEnum.S15] = value; }
        }

        /// <summary>
        /// The get property for S51.
        /// </summary>
        public List<FloatComplex> S51
        {
            get { return this.list[SparamSXPEnum.S51]; }
            internal set { this.list[SparamSXPEnum.S51] = value; }
        }

        /// <summary>
        /// The get property for S25.
        /// </summary>
        public List<FloatComplex> S25
        {
            get { return this.list[SparamSXPEnum.S25]; }
            internal set { this.list[SparamSXPEnum.S25] = value; }
        }

        /// <summary>
        /// The get property for S52.
        /// </summary>
        public List<FloatComplex> S52
        {
            get { return this.list[SparamSXPEnum.S52]; }
            internal set { this.list[SparamSXPEnum.S52] = value; }
        }

        /// <summary>
        /// The get property for S35.
        /// </summary>
        public List<FloatComplex> S35
        {
            get { return this.list[SparamSXPEnum.S35]; }
            internal set { this.list[SparamSXPEnum.S35] = value; }
        }

        /// <summary>
        /// The get property for S53.
        /// </summary>
        public List<FloatComplex> S53
        {
            get { return this.list[SparamSXPEnum.S53]; }
            internal set { this.list[SparamSXPEnum.S53] = value; }
        }

        /// <summary>
        /// The get property for S45.
        /// </summary>
        public List<FloatComplex> S45
        {
            get { return this.list[SparamSXPEnum.S45]; }
            internal set { this.list[SparamSXPEnum.S45] = value; }
        }

        /// <summary>
        /// The get property for S54.
        /// </summary>
        public List<FloatComplex> S54
        {
            get { return this.list[SparamSXPEnum.S54]; }
            internal set { this.list[SparamSXPEnum.S54] = value; }
        }

        /// <summary>
        /// The get property for S55.
        /// </summary>
        public List<FloatComplex> S55
        {
            get { return this.list[SparamSXPEnum.S55]; }
            internal set { this.list[SparamSXPEnum.S55] = value; }
        }

        /// <summary>
        /// The get property for S16.
        /// </summary>
        public List<FloatComplex> S16
        {
            get { return this.list[SparamSXPEnum.S16]; }
            internal set { this.list[SparamSXPEnum.S16] = value; }
        }

        /// <summary>
        /// The get property for S61.
        /// </summary>
        public List<FloatComplex> S61
        {
            get { return this.list[SparamSXPEnum.S61]; }
            internal set { this.list[SparamSXPEnum.S61] = value; }
        }

        /// <summary>
        /// The get property for S26.
        /// </summary>
        public List<FloatComplex> S26
        {
            get { return this.list[SparamSXPEnum.S26]; }
            internal set { this.list[SparamSXPEnum.S26] = value; }
        }

        /// <summary>
        /// The get property for S62.
        /// </summary>
        public List<FloatComplex> S62
        {
            get { return this.list[SparamSXPEnum.S62]; }
            internal set { this.list[SparamSXPEnum.S62] = value; }
        }

        /// <summary>
        /// The get property for S36.
        /// </summary>
        public List<FloatComplex> S36
        {
            get { return this.list[SparamSXPEnum.S36]; }
            internal set { this.list[SparamSXPEnum.S36] = value; }
        }

        /// <summary>
        /// The get property for S63.
        /// </summary>
        public List<FloatComplex> S63
        {
            get { return this.list[SparamSXPEnum.S63]; }
            internal set { this.list[SparamSXPEnum.S63] = value; }
        }

        /// <summary>
        /// The get property for S46.
        /// </summary>
        public List<FloatComplex> S46
        {
            get { return this.list[SparamSXPEnum.S46]; }
            internal set { this.list[SparamSXPEnum.S46] = value; }
        }

        /// <summary>
        /// The get property for S64.
        /// </summary>
        public List<FloatComplex> S64
        {
            get { return this.list[SparamSXPEnum.S64]; }
            internal set { this.list[SparamSXPEnum.S64] = value; }
        }

        /// <summary>
        /// The get property for S56.
        /// </summary>
        public List<FloatComplex> S56
        {
            get { return this.list[SparamSXPEnum.S56]; }
            internal set { this.list[SparamSXPEnum.S56] = value; }
        }

        /// <summary>
        /// The get property for S65.
        /// </summary>
        public List<FloatComplex> S65
        {
            get { return this.list[SparamSXPEnum.S65]; }
            internal set { this.list[SparamSXPEnum.S65] = value; }
        }

        /// <summary>
        /// The get property for S66.
        /// </summary>
        public List<FloatComplex> S66
        {
            get { return this.list[SparamSXPEnum.S66]; }
            internal set { this.list[SparamSXPEnum.S66] = value; }
        }

        /// <summary>
        /// The get property for S17.
        /// </summary>
        public List<FloatComplex> S17
        {
            get { return this.list[SparamSXPEnum.S17]; }
            internal set { this.list[SparamSXPEnum.S17] = value; }
        }

        /// <summary>
        /// The get property for S71.
        /// </summary>
        public List<FloatComplex> S71
        {
            get { return this.list[SparamSXPEnum.S71]; }
            internal set { this.list[SparamSXPEnum.S71] = value; }
        }

        /// <summary>
        /// The get property for S27.
        /// </summary>
        public List<FloatComplex> S27
        {
            get { return this.list[SparamSXPEnum.S27]; }
            internal set { this.list[SparamSXPEnum.S27] = value; }
        }

        /// <summary>
        /// The get property for S72.
        /// </summary>
        public List<FloatComplex> S72
        {
            get { return this.list[SparamSXPEnum.S72]; }
            internal set { this.list[SparamSXPEnum.S72] = value; }
        }

        /// <summary>
        /// The get property for S37.
        /// </summary>
        public List<FloatComplex> S37
        {
            get { return this.list[SparamSXPEnum.S37]; }
            internal set { this.list[SparamSXPEnum.S37] = value; }
        }

        /// <summary>
        /// The get property for S73.
        /// </summary>
        public List<FloatComplex> S73
        {
            get { return this.list[SparamSXPEnum.S73]; }
            internal set { this.list[SparamSXPEnum.S73] = value; }
        }

        /// <summary>
        /// The get property for S47.
        /// </summary>
        public List<FloatComplex> S47
        {
            get { return this.list[SparamSXPEnum.S47]; }
            internal set { this.list[SparamSXPEnum.S47] = value; }
        }

        /// <summary>
        /// The get property for S74.
        /// </summary>
        public List<FloatComplex> S74
        {
            get { return this.list[SparamSXPEnum.S74]; }
            internal set { this.list[SparamSXPEnum.S74] = value; }
        }

        /// <summary>
        /// The get property for S57.
        /// </summary>
        public List<FloatComplex> S57
        {
            get { return this.list[SparamSXPEnum.S57]; }
            internal set { this.list[SparamSXPEnum.S57] = value; }
        }

        /// <summary>
        /// The get property for S75.
        /// </summary>
        public List<FloatComplex> S75
        {
            get { return this.list[SparamSXPEnum.S75]; }
            internal set { this.list[SparamSXPEnum.S75] = value; }
        }

        /// <summary>
        /// The get property for S67.
        /// </summary>
        public List<FloatComplex> S67
        {
            get { return this.list[SparamSXPEnum.S67]; }
            internal set { this.list[SparamSXPEnum.S67] = value; }
        }

        /// <summary>
        /// The get property for S76.
        /// </summary>
        public List<FloatComplex> S76
        {
            get { return this.list[SparamSXPEnum.S76]; }
            internal set { this.list[SparamSXPEnum.S76] = value; }
        }

        /// <summary>
        /// The get property for S77.
        /// </summary>
        public List<FloatComplex> S77
        {
            get { return this.list[SparamSXPEnum.S77]; }
            internal set { this.list[SparamSXPEnum.S77] = value; }
        }

        /// <summary>
        /// The get property for S18.
        /// </summary>
        public List<FloatComplex> S18
        {
            // S18 ends row 1 of the matrix. In writeValues it closes the second output line of
            // each point.
            get { return this.list[SparamSXPEnum.S18]; }
            internal set { this.list[SparamSXPEnum.S18] = value; }
        }

        /// <summary>
        /// The get property for S81.
        /// </summary>
        public List<FloatComplex> S81
        {
            get { return this.list[SparamSXPEnum.S81]; }
            internal set { this.list[SparamSXPEnum.S81] = value; }
        }

        /// <summary>
        /// The get property for S28.
        /// </summary>
        public List<FloatComplex> S28
        {
            get { return this.list[SparamSXPEnum.S28]; }
            internal set { this.list[SparamSXPEnum.S28] = value; }
        }

        /// <summary>
        /// The get property for S82.
        /// </summary>
        public List<FloatComplex> S82
        {
            get { return this.list[SparamSXPEnum.S82]; }
            internal set { this.list[SparamSXPEnum.S82] = value; }
        }

        /// <summary>
        /// The get property for S38.
        /// </summary>
        public List<FloatComplex> S38
        {
            get { return this.list[SparamSXPEnum.S38]; }
            internal set { this.list[SparamSXPEnum.S38] = value; }
        }

        /// <summary>
        /// The get property for S83.
        /// </summary>
        public List<FloatComplex> S83
        {
            get { return this.list[SparamSXPEnum.S83]; }
            internal set { this.list[SparamSXPEnum.S83] = value; }
        }

        /// <summary>
        /// The get property for S48.
        /// </summary>
        public List<FloatComplex> S48
        {
            get { return this.list[SparamSXPEnum.S48]; }
            internal set { this.list[SparamSXPEnum.S48] = value; }
        }

        /// <summary>
        /// The get property for S84.
        /// </summary>
        public List<FloatComplex> S84
        {
            get { return this.list[SparamSXPEnum.S84]; }
            internal set { this.list[SparamSXPEnum.S84] = value; }
        }

        /// <summary>
        /// The get property for S58.
        /// </summary>
        public List<FloatComplex> S58
        {
            get { return this.list[SparamSXPEnum.S58]; }
            internal set { this.list[SparamSXPEnum.S58] = value; }
        }

        /// <summary>
        /// The get property for S85.
        /// </summary>
        public List<FloatComplex> S85
        {
            get { return this.list[SparamSXPEnum.S85]; }
            internal set { this.list[SparamSXPEnum.S85] = value; }
        }

        /// <summary>
        /// The get property for S68.
        /// </summary>
        public List<FloatComplex> S68
        {
            get { return this.list[SparamSXPEnum.S68]; }
            internal set { this.list[SparamSXPEnum.S68] = value; }
        }

        /// <summary>
        /// The get property for S86.
        /// </summary>
        public List<FloatComplex> S86
        {
            get { return this.list[SparamSXPEnum.S86]; }
            internal set { this.list[SparamSXPEnum.S86] = value; }
        }

        /// <summary>
        /// The get property for S78.
        /// </summary>
        public List<FloatComplex> S78
        {
            get { return this.list[SparamSXPEnum.S78]; }
            internal set { this.list[SparamSXPEnum.S78] = value; }
        }

        /// <summary>
        /// The get property for S87.
        /// </summary>
        public List<FloatComplex> S87
        {
            get { return this.list[SparamSXPEnum.S87]; }
            internal set { this.list[SparamSXPEnum.S87] = value; }
        }

        /// <summary>
        /// The get property for S88.
        /// </summary>
        public List<FloatComplex> S88
        {
            // S88 is the final entry in both the read and write order, taken from tokens 127 and
            // 128 of each record.
            get { return this.list[SparamSXPEnum.S88]; }
            internal set { this.list[SparamSXPEnum.S88] = value; }
        }

        /// <summary>
        /// Writes each frequency point as 16 lines. The first line starts with the scaled
        /// frequency, and each line holds four parameters as converted real/imaginary parts, row by
        /// row from S11 to S88. This matches the layout that LoadFile expects: 1 frequency token
        /// plus 64 pairs, for 129 tokens per record.
        /// </summary>
        protected override void writeValues(StreamWriter sw, double multiplier, ConvMode cnvmode, ChannelEnum chanNum, bool zeroMatch, bool zeroCoupling)
        {
            // Loops to NumPoints rather than to the list counts, so every list must hold at least
            // NumPoints entries, or the indexer throws partway through the output.
            for (int i = 0; i < NumPoints; i++)
            {
                // The stored frequency is multiplied by the caller's multiplier and printed with
                // 12 decimals. For example, 1.5e9 with multiplier 1e-9 prints 1.500000000000.
                sw.Write("{0,0:F12}", multiplier * FreqList[i]);

                // ConvertSParamOut turns each stored complex value into the pair for the requested
                // mode. Real and Imag are then written in that order.
                FloatComplex value = ConvertSParamOut(cnvmode, S11[i]);
                sw.Write(formfloat(value.Real));
                sw.Write(formfloat(value.Imag));

                value = ConvertSParamOut(cnvmode, S12[i]);
                sw.Write(formfloat(value.Real));
                sw.Write(formfloat(value.Imag));

                value = ConvertSParamOut(cnvmode, S13[i]);
                sw.Write(formfloat(value.Real));
                sw.Write(formfloat(value.Imag));

                value = ConvertSParamOut(cnvmode, S14[i]);
                sw.Write(formfloat(value.Real));
                // WriteLine after every fourth pair ends the text line. This is why each 8-column
                // matrix row takes two lines: S11–S14 with the frequency, then S15–S18.
                sw.WriteLine(formfloat(value.Imag));

                // The second half of row 1 starts a new line without a frequency, as every line
                // after the first does within a point.
                value = ConvertSParamOut(cnvmode, S15[i]);
                sw.Write(formfloat(value.Real));
                sw.Write(formfloat(value.Imag));

                value = ConvertSParamOut(cnvmode, S16[i]);
                sw.Write(formfloat(value.Real));
                sw.Write(formfloat(value.Imag));

                value = ConvertSParamOut(cnvmode, S17[i]);
                sw.Write(formfloat(value.Real));
                sw.Write(formfloat(value.Imag));

                value = ConvertSParamOut(cnvmode, S18[i]);
                sw.Write(formfloat(value.Real));
                sw.WriteLine(formfloat(value.Imag));

                // Row 2 (S21–S28) follows in the same two-line pattern. Changing this order would
                // break round-tripping through LoadFile, which assigns tokens purely by position.
                value = ConvertSParamOut(cnvmode, S21[i]);
                sw.Write(formfloat(value.Real));
                sw.Write(formfloat(value.Imag));

                value = ConvertSParamOut(cnvmode, S22[i]);
                sw.Write(formfloat(value.Real));
                sw.Write(formfloat(value.Imag));

                value = ConvertSParamOut(cnvmode, S23[i]);
                sw.Write(formfloat(value.Real));
                sw.Write(formfloat(value.Imag));

                value = ConvertSParamOut(cnvmode, S24[i]);
                sw.Write(formfloat(value.Real));
                sw.WriteLine(formfloat(value.Imag));

                value = ConvertSParamOut(cnvmode, S25[i]);
                sw.Write(formfloat(value.Real));
                sw.Write(formfloat(value.Imag));

                value = ConvertSParamOut(cnvmode, S26[i]);
                sw.Write(formfloat(value.Real));
                sw.Write(formfloat(value.Imag));

                value = ConvertSParamOut(cnvmode, S27[i]);
                sw.Write(formfloat(value.Real));
                sw.Write(formfloat(value.Imag));

                value = ConvertSParamOut(cnvmode, S28[i]);
                sw.Write(formfloat(value.Real));
                sw.WriteLine(formfloat(value.Imag));

                // Row 3, S31–S38.
                value = ConvertSParamOut(cnvmode, S31[i]);
                sw.Write(formfloat(value.Real));
                sw.Write(formfloat(value.Imag));

                value = ConvertSParamOut(cnvmode, S32[i]);
                sw.Write(formfloat(value.Real));
                sw.Write(formfloat(value.Imag));

                value = ConvertSParamOut(cnvmode, S33[i]);
                sw.Write(formfloat(value.Real));
                sw.Write(formfloat(value.Imag));

                value = ConvertSParamOut(cnvmode, S34[i]);
                sw.Write(formfloat(value.Real));
                sw.WriteLine(formfloat(value.Imag));

                value = ConvertSParamOut(cnvmode, S35[i]);
                sw.Write(formfloat(value.Real));
                sw.Write(formfloat(value.Imag));

                value = ConvertSParamOut(cnvmode, S36[i]);
                sw.Write(formfloat(value.Real));
                sw.Write(formfloat(value.Imag));

                value = ConvertSParamOut(cnvmode, S37[i]);
                sw.Write(formfloat(value.Real));
                sw.Write(formfloat(value.Imag));

                value = ConvertSParamOut(cnvmode, S38[i]);
                sw.Write(formfloat(value.Real));
                sw.WriteLine(formfloat(value.Imag));

                // Row 4, S41–S48.
                value = ConvertSParamOut(cnvmode, S41[i]);
                sw.Write(formfloat(value.Real));
                sw.Write(formfloat(value.Imag));

                value = ConvertSParamOut(cnvmode, S42[i]);
                sw.Write(formfloat(value.Real));
                sw.Write(formfloat(value.Imag));

                value = ConvertSParamOut(cnvmode, S43[i]);
                sw.Write(formfloat(value.Real));
                sw.Write(formfloat(value.Imag));

                value = ConvertSParamOut(cnvmode, S44[i]);
                sw.Write(formfloat(value.Real));
                sw.WriteLine(formfloat(value.Imag));

                value = ConvertSParamOut(cnvmode, S45[i]);
                sw.Write(formfloat(value.Real));
                sw.Write(formfloat(value.Imag));

                value = ConvertSParamOut(cnvmode, S46[i]);
                sw.Write(formfloat(value.Real));
                sw.Write(formfloat(value.Imag));

                value = ConvertSParamOut(cnvmode, S47[i]);
                sw.Write(formfloat(value.Real));
                sw.Write(formfloat(value.Imag));

                value = ConvertSParamOut(cnvmode, S48[i]);
                sw.Write(formfloat(value.Real));
                sw.WriteLine(formfloat(value.Imag));

                // Row 5, S51–S58.
                value = ConvertSParamOut(cnvmode, S51[i]);
                sw.Write(formfloat(value.Real));
                sw.Write(formfloat(value.Imag));

                value = ConvertSParamOut(cnvmode, S52[i]);
                sw.Write(formfloat(value.Real));
                sw.Write(formfloat(value.Imag));

                value = ConvertSParamOut(cnvmode, S53[i]);
                sw.Write(formfloat(value.Real));
                sw.Write(formfloat(value.Imag));

                value = ConvertSParamOut(cnvmode, S54[i]);
                sw.Write(formfloat(value.Real));
                sw.WriteLine(formfloat(value.Imag));

                value = ConvertSParamOut(cnvmode, S55[i]);
                sw.Write(formfloat(value.Real));
                sw.Write(formfloat(value.Imag));

                value = ConvertSParamOut(cnvmode, S56[i]);
                sw.Write(formfloat(value.Real));
                sw.Write(formfloat(value.Imag));

                value = ConvertSParamOut(cnvmode, S57[i]);
                sw.Write(formfloat(value.Real));
                sw.Write(formfloat(value.Imag));

                value = ConvertSParamOut(cnvmode, S58[i]);
                sw.Write(formfloat(value.Real));
                sw.WriteLine(formfloat(value.Imag));

                // Row 6, S61–S68.
                value = ConvertSParamOut(cnvmode, S61[i]);
                sw.Write(formfloat(value.Real));
                sw.Write(formfloat(value.Imag));

                value = ConvertSParamOut(cnvmode, S62[i]);
                sw.Write(formfloat(value.Real));
                sw.Write(formfloat(value.Imag));

                value = ConvertSParamOut(cnvmode, S63[i]);
                sw.Write(formfloat(value.Real));
                sw.Write(formfloat(value.Imag));

                value = ConvertSParamOut(cnvmode, S64[i]);
                sw.Write(formfloat(value.Real));
                sw.WriteLine(formfloat(value.Imag));

                value = ConvertSParamOut(cnvmode, S65[i]);
                sw.Write(formfloat(value.Real));
                sw.Write(formfloat(value.Imag));

                value = ConvertSParamOut(cnvmode, S66[i]);
                sw.Write(formfloat(value.Real));
                sw.Write(formfloat(value.Imag));

                value = ConvertSParamOut(cnvmode, S67[i]);
                sw.Write(formfloat(value.Real));
                sw.Write(formfloat(value.Imag));

                value = ConvertSParamOut(cnvmode, S68[i]);
                sw.Write(formfloat(value.Real));
                sw.WriteLine(formfloat(value.Imag));

                // Row 7, S71–S78.
                value = ConvertSParamOut(cnvmode, S71[i]);
                sw.Write(formfloat(value.Real));
                sw.Write(formfloat(value.Imag));

                value = ConvertSParamOut(cnvmode, S72[i]);
                sw.Write(formfloat(value.Real));
                sw.Write(formfloat(value.Imag));

                value = ConvertSParamOut(cnvmode, S73[i]);
                sw.Write(formfloat(value.Real));
                sw.Write(formfloat(value.Imag));

                value = ConvertSParamOut(cnvmode, S74[i]);
                sw.Write(formfloat(value.Real));
                sw.WriteLine(formfloat(value.Imag));

                value = ConvertSParamOut(cnvmode, S75[i]);
                sw.Write(formfloat(value.Real));
                sw.Write(formfloat(value.Imag));

                value = ConvertSParamOut(cnvmode, S76[i]);
                sw.Write(formfloat(value.Real));
                sw.Write(formfloat(value.Imag));

                value = ConvertSParamOut(cnvmode, S77[i]);
                sw.Write(formfloat(value.Real));
                sw.Write(formfloat(value.Imag));

                value = ConvertSParamOut(cnvmode, S78[i]);
                sw.Write(formfloat(value.Real));
                sw.WriteLine(formfloat(value.Imag));

                // Row 8, S81–S88. The last WriteLine ends the 16th and final line of the point.
                value = ConvertSParamOut(cnvmode, S81[i]);
                sw.Write(formfloat(value.Real));
                sw.Write(formfloat(value.Imag));

                value = ConvertSParamOut(cnvmode, S82[i]);
                sw.Write(formfloat(value.Real));
                sw.Write(formfloat(value.Imag));

                value = ConvertSParamOut(cnvmode, S83[i]);
                sw.Write(formfloat(value.Real));
                sw.Write(formfloat(value.Imag));

                value = ConvertSParamOut(cnvmode, S84[i]);
                sw.Write(formfloat(value.Real));
                sw.WriteLine(formfloat(value.Imag));

                value = ConvertSParamOut(cnvmode, S85[i]);
                sw.Write(formfloat(value.Real));
                sw.Write(formfloat(value.Imag));

                value = ConvertSParamOut(cnvmode, S86[i]);
                sw.Write(formfloat(value.Real));
                sw.Write(formfloat(value.Imag));

                value = ConvertSParamOut(cnvmode, S87[i]);
                sw.Write(formfloat(value.Real));
                sw.Write(formfloat(value.Imag));

                value = ConvertSParamOut(cnvmode, S88[i]);
                sw.Write(formfloat(value.Real));
                sw.WriteLine(formfloat(value.Imag));
            }
        }

        /// <summary>
        /// Reads one continuation line of a data record and normalises it the same way as the
        /// record's first line. A space is prefixed so that concatenated lines keep a separator,
        /// because "0.5" followed by "0.25" would otherwise merge into "0.50.25".
        /// </summary>
        private string ReadLine(StreamReader reader)
        {
            // At end of file ReadLine returns null, and Trim then throws. A record cut short
            // therefore surfaces through the file constructor's corruption message.
            string temp = reader.ReadLine();
            temp = temp.Trim().ToUpper(CultureInfo.InvariantCulture);
            temp = CrunchLine(temp);
            // The leading space separates this line's first token from the previous line's last
            // token once LoadFile concatenates them.
            return " " + temp;
        }

        /// <summary>
        /// This function is important for removing all the memory used by the 
        /// S4Pdata class instance.
        /// </summary>
        public void CleanAndClear()
        {
			// Remove all raw data
			try
			{
				// The frequency list is cleared and its capacity set to 0 so its backing array can
				// be released. This is only done when it has entries.
				if (freqlist != null && freqlist.Count > 0)
				{
					freqlist.Clear();
					freqlist.Capacity = 0;
				}

				// Each S-parameter list is emptied, but its key stays in the dictionary, so the
				// properties still return (empty) lists afterwards. NumPoints is not reset, so it
				// no longer matches the list counts after this call.
				if (list != null)
				{
					foreach (KeyValuePair<SparamSXPEnum, List<FloatComplex>> kvp in list)
					{
						// Only Clear is called here, without Capacity = 0, so these lists keep
						// their allocated capacity.
						if (kvp.Value.Count > 0)
							kvp.Value.Clear();
					}
				}
			}
			catch (Exception)
			{
				// Any exception from clearing is rethrown unchanged with its original stack trace.
				throw;
			}
        }

        /// <summary>
        /// Parses a text S-parameter file line by line and appends to the existing lists. Comment
        /// and blank lines are skipped, '#' lines set the unit and format for the records that
        /// follow, and every other line starts a 16-line data record. The method returns the number
        /// of records read, and numstrings counts each comment, blank, header line and record.
        /// </summary>
        public override int LoadFile(string filename, ref int numstrings)
        {
            // Counts data records only, that is, frequency points. The file constructor assigns
            // this count to NumPoints.
            int linesRead = 0;
            // The using block closes the reader even when parsing throws out of the loop.
            using (StreamReader filepointer = new StreamReader(filename))
            {
                bool eof = false;
                string line = " ";
                // The separator array holds a single space, so Split breaks on single spaces only.
                // The token count check below depends on the text from CrunchLine splitting
                // cleanly this way.
                char[] space = line.ToCharArray();
                string[] tokens = null;
                string temp = null;
                // With no header line the defaults are GHz and MagPhase. A record's first token of
                // 2.5 is then stored as 2.5e9.
                double multiplier = 1.0e9f;
                // Also the default format until a header line changes it. A later header overrides
                // both settings for every record after it.
                ConvMode valueMode = ConvMode.MagPhase;

                while (!eof)
                {
                    // A null line ends the loop. End of file is only checked here, between
                    // records, because the continuation reads inside a record go through ReadLine.
                    temp = filepointer.ReadLine();
                    if (temp == null)
                    {
                        eof = true;
                        continue;
                    }

                    // The line is uppercased before the checks so that unit and format keywords
                    // match whatever their case in the file, for example "mhz" or "Ri".
                    temp = temp.Trim().ToUpper(CultureInfo.InvariantCulture);
                    // A line that is empty after trimming, or that starts with '!' or ';', is
                    // skipped. It counts toward numstrings but not linesRead.
                    if (string.IsNullOrEmpty(temp) || temp[0] == '!' || temp[0] == ';')
                    {
                        // this is just a comment or blank line. skip and continue
                        numstrings = numstrings + 1;
                        // continue skips the shared numstrings++ at the end of the loop, which is
                        // why the count is raised just above instead.
                        continue;
                    }
                    else if (temp[0] == '#')
                    {
                        // This is a header line. Get the important parts
                        temp = temp.Replace('#', ' ');
                        // The '#' is replaced with a space before crunching, and the unit and
                        // format are then taken from fixed token positions 1 and 3.
                        temp = CrunchLine(temp);
                        tokens = temp.Split(space);

                        // Token 1 must name the frequency unit. Its multiplier scales every
                        // following frequency into hertz, for example MHZ turns 100 into 1.0e8.
                        temp = tokens[1];

                        if (temp == "HZ")
                        {
                            multiplier = 1.0f;
                        }
                        else if (temp == "KHZ")
                        {
                            multiplier = 1000.0f;
                        }
                        else if (temp == "MHZ")
                        {
                            multiplier = 1000000.0f;
                        }
                        else if (temp == "GHZ")
                        {
                            multiplier = 1000000000.0f;
                        }
                        else
                        {
                            // An unknown unit throws an empty exception. The file constructor
                            // replaces it with a corruption message that includes numstrings.
                            throw new Exception("");
                        }

                        // Token 3 selects how each value pair is read: DB and MA give
                        // magnitude/phase variants, and RI gives real/imaginary.
                        temp = tokens[3];

                        if (temp == "DB")
                        {
                            valueMode = ConvMode.LogMagPhase;
                        }
                        else if (temp == "MA")
                        {
                            valueMode = ConvMode.MagPhase;
                        }
                        else if (temp == "RI")
                        {
                            valueMode = ConvMode.RealImag;
                        }
                        else
                        {
                            // Any other format keyword throws as well, so a header must carry both
                            // a known unit and a known format.
                            throw new Exception("");
                        }
                    }
                    else
                    {
                        // The record is counted before it is parsed. If parsing then throws, the
                        // exception propagates anyway, so the count never reaches a caller.
                        linesRead++;
                        // The next 15 lines are appended without the comment or blank check
                        // applied to first lines. Each record must therefore be exactly 16
                        // consecutive data lines, matching the layout from writeValues.
                        temp = temp + ReadLine(filepointer);
                        temp = temp + ReadLine(filepointer);
                        temp = temp + ReadLine(filepointer);
                        temp = temp + ReadLine(filepointer);
                        temp = temp + ReadLine(filepointer);
                        temp = temp + ReadLine(filepointer);
                        temp = temp + ReadLine(filepointer);
                        temp = temp + ReadLine(filepointer);
                        temp = temp + ReadLine(filepointer);
                        temp = temp + ReadLine(filepointer);
                        temp = temp + ReadLine(filepointer);
                        temp = temp + ReadLine(filepointer);
                        temp = temp + ReadLine(filepointer);
                        temp = temp + ReadLine(filepointer);
                        temp = temp + ReadLine(filepointer);
                        // The first line was already trimmed and uppercased, and the continuations
                        // carry their own leading spaces. One final CrunchLine call then covers
                        // the whole joined record.
                        temp = CrunchLine(temp);
                        tokens = temp.Split(space);

                        // 129 tokens means 1 frequency plus 64 real/imaginary or magnitude/angle
                        // pairs. Any other count, for example from a stray comment inside a
                        // record, throws.
                        if (tokens.Length != 129)
                        {
                            throw new Exception("");
                        }

                        int i = 0;
                        // Token 0 is the frequency in file units, parsed with the invariant
                        // culture so a '.' decimal works under any locale, then scaled to hertz.
                        FreqList.Add(multiplier * Convert.ToDouble(tokens[i], CultureInfo.InvariantCulture));

                        i = 1;
                        // Parameter pairs start at token 1. Smn sits at tokens 1 +
                        // 2*(8*(m-1)+(n-1)) and the token after it. For example, S23 gives 1 +
                        // 2*10 = 21, so it uses tokens 21 and 22.
                        S11.Add(ConvertSParam(valueMode, tokens[i], tokens[i+1]));

                        i = i+2;
                        // Each following parameter advances two tokens, in the same row-major
                        // order that writeValues uses.
                        S12.Add(ConvertSParam(valueMode, tokens[i], tokens[i+1]));

                        i = i + 2;
                        S13.Add(ConvertSParam(valueMode, tokens[i], tokens[i+1]));

                        i = i + 2;
                        S14.Add(ConvertSParam(valueMode, tokens[i], tokens[i+1]));

                        i = i + 2;
                        S15.Add(ConvertSParam(valueMode, tokens[i], tokens[i+1]));

                        i = i + 2;
                        S16.Add(ConvertSParam(valueMode, tokens[i], tokens[i+1]));

                        i = i + 2;
                        S17.Add(ConvertSParam(valueMode, tokens[i], tokens[i+1]));

                        i = i + 2;
                        S18.Add(ConvertSParam(valueMode, tokens[i], tokens[i+1]));

                        i = i + 2;
                        // S21 starts row 2 at token 17, that is, 1 + 2*8.
                        S21.Add(ConvertSParam(valueMode, tokens[i], tokens[i+1]));

                        i = i + 2;
                        S22.Add(ConvertSParam(valueMode, tokens[i], tokens[i+1]));

                        i = i + 2;
                        S23.Add(ConvertSParam(valueMode, tokens[i], tokens[i+1]));

                        i = i + 2;
                        S24.Add(ConvertSParam(valueMode, tokens[i], tokens[i+1]));

                        i = i + 2;
                        S25.Add(ConvertSParam(valueMode, tokens[i], tokens[i+1]));

                        i = i + 2;
                        S26.Add(ConvertSParam(valueMode, tokens[i], tokens[i+1]));

                        i = i + 2;
                        S27.Add(ConvertSParam(valueMode, tokens[i], tokens[i+1]));

                        i = i + 2;
                        S28.Add(ConvertSParam(valueMode, tokens[i], tokens[i+1]));

                        i = i + 2;
                        S31.Add(ConvertSParam(valueMode, tokens[i], tokens[i+1]));

                        i = i + 2;
                        S32.Add(ConvertSParam(valueMode, tokens[i], tokens[i+1]));

                        i = i + 2;
                        // S33, a diagonal entry, sits at token 1 + 2*18 = 37.
                        S33.Add(ConvertSParam(valueMode, tokens[i], tokens[i+1]));

                        i = i + 2;
                        S34.Add(ConvertSParam(valueMode, tokens[i], tokens[i+1]));

                        i = i + 2;
                        S35.Add(ConvertSParam(valueMode, tokens[i], tokens[i+1]));

                        i = i + 2;
                        S36.Add(ConvertSParam(valueMode, tokens[i], tokens[i+1]));

                        i = i + 2;
                        S37.Add(ConvertSParam(valueMode, tokens[i], tokens[i+1]));

                        i = i + 2;
                        S38.Add(ConvertSParam(valueMode, tokens[i], tokens[i+1]));

                        i = i + 2;
                        S41.Add(ConvertSParam(valueMode, tokens[i], tokens[i+1]));

                        i = i + 2;
                        S42.Add(ConvertSParam(valueMode, tokens[i], tokens[i+1]));

                        i = i + 2;
                        S43.Add(ConvertSParam(valueMode, tokens[i], tokens[i+1]));

                        i = i + 2;
                        S44.Add(ConvertSParam(valueMode, tokens[i], tokens[i+1]));

                        i = i + 2;
                        S45.Add(ConvertSParam(valueMode, tokens[i], tokens[i+1]));

                        i = i + 2;
                        S46.Add(ConvertSParam(valueMode, tokens[i], tokens[i+1]));

                        i = i + 2;
                        S47.Add(ConvertSParam(valueMode, tokens[i], tokens[i+1]));

                        i = i + 2;
                        S48.Add(ConvertSParam(valueMode, tokens[i], tokens[i+1]));

                        i = i + 2;
                        S51.Add(ConvertSParam(valueMode, tokens[i], tokens[i+1]));

                        i = i + 2;
                        S52.Add(ConvertSParam(valueMode, tokens[i], tokens[i+1]));

                        i = i + 2;
                        S53.Add(ConvertSParam(valueMode, tokens[i], tokens[i+1]));

                        i = i + 2;
                        S54.Add(ConvertSParam(valueMode, tokens[i], tokens[i+1]));

                        i = i + 2;
                        S55.Add(ConvertSParam(valueMode, tokens[i], tokens[i+1]));

                        i = i + 2;
                        S56.Add(ConvertSParam(valueMode, tokens[i], tokens[i+1]));

                        i = i + 2;
                        S57.Add(ConvertSParam(valueMode, tokens[i], tokens[i+1]));

                        i = i + 2;
                        S58.Add(ConvertSParam(valueMode, tokens[i], tokens[i+1]));

                        i = i + 2;
                        S61.Add(ConvertSParam(valueMode, tokens[i], tokens[i+1]));

                        i = i + 2;
                        S62.Add(ConvertSParam(valueMode, tokens[i], tokens[i+1]));

                        i = i + 2;
                        S63.Add(ConvertSParam(valueMode, tokens[i], tokens[i+1]));

                        i = i + 2;
                        S64.Add(ConvertSParam(valueMode, tokens[i], tokens[i+1]));

                        i = i + 2;
                        S65.Add(ConvertSParam(valueMode, tokens[i], tokens[i+1]));

                        i = i + 2;
                        S66.Add(ConvertSParam(valueMode, tokens[i], tokens[i+1]));

                        i = i + 2;
                        S67.Add(ConvertSParam(valueMode, tokens[i], tokens[i+1]));

                        i = i + 2;
                        S68.Add(ConvertSParam(valueMode, tokens[i], tokens[i+1]));

                        i = i + 2;
                        S71.Add(ConvertSParam(valueMode, tokens[i], tokens[i+1]));

                        i = i + 2;
                        S72.Add(ConvertSParam(valueMode, tokens[i], tokens[i+1]));

                        i = i + 2;
                        S73.Add(ConvertSParam(valueMode, tokens[i], tokens[i+1]));

                        i = i + 2;
                        S74.Add(ConvertSParam(valueMode, tokens[i], tokens[i+1]));

                        i = i + 2;
                        S75.Add(ConvertSParam(valueMode, tokens[i], tokens[i+1]));

                        i = i + 2;
                        S76.Add(ConvertSParam(valueMode, tokens[i], tokens[i+1]));

                        i = i + 2;
                        S77.Add(ConvertSParam(valueMode, tokens[i], tokens[i+1]));

                        i = i + 2;
                        S78.Add(ConvertSParam(valueMode, tokens[i], tokens[i+1]));

                        i = i + 2;
                        S81.Add(ConvertSParam(valueMode, tokens[i], tokens[i+1]));

                        i = i + 2;
                        S82.Add(ConvertSParam(valueMode, tokens[i], tokens[i+1]));

                        i = i + 2;
                        S83.Add(ConvertSParam(valueMode, tokens[i], tokens[i+1]));

                        i = i + 2;
                        S84.Add(ConvertSParam(valueMode, tokens[i], tokens[i+1]));

                        i = i + 2;
                        S85.Add(ConvertSParam(valueMode, tokens[i], tokens[i+1]));

                        i = i + 2;
                        S86.Add(ConvertSParam(valueMode, tokens[i], tokens[i+1]));

                        i = i + 2;
                        S87.Add(ConvertSParam(valueMode, tokens[i], tokens[i+1]));

                        i = i + 2;
                        // S88 uses tokens 127 and 128, the last two. This is where the 129-token
                        // count comes from.
                        S88.Add(ConvertSParam(valueMode, tokens[i], tokens[i+1]));
                    }

                    // Header lines and whole data records each add one here, so numstrings counts
                    // logical entries rather than the 16 physical lines of each record.
                    numstrings++;
                }
            }

            // Returns the number of records parsed by this call only. If the lists already held
            // data, the returned count is smaller than the number of entries now in each list.
            return linesRead;
        }
    }

}
