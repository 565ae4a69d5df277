/*
 * Holds four-port S-parameter data as a frequency list plus one FloatComplex list per parameter,
 * keyed by SparamSXPEnum from S11 through S44, and reads and writes it in a Touchstone-style text
 * layout. Constructors size every list to a frequency count and fill it with zeroval, reserve
 * capacity only, or fill the lists by calling LoadFile on an existing file. LoadFile takes the
 * frequency unit and number format from the '#' option line, then turns each four-line record into
 * one frequency and sixteen complex values. writeValues first runs the passivity and causality
 * step on the sixteen lists, then writes each point back as four lines of four pairs, so the
 * written layout matches what LoadFile reads. The named properties here and in the base class all
 * read the same dictionary, so each parameter list should stay as long as the frequency list.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Globalization;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace Rendalor.Calibration
{

    /// <summary>
    /// S4P data for calibration coefficients.
    /// </summary>
    public class MTS4PData : MTSXPData, IS4PData
    {
        /// <summary>This data seen as its 2-port and 3-port parts.</summary>
        public IS2PData IS2PData { get { return this; } }
        /// <summary>
        /// Returns this same object, so no copy is made and changes made through either view change
        /// this data.
        /// </summary>
        public IS3PData IS3PData { get { return this; } }

        #region Constructors

        /// <summary>
        /// Constructs an instance of S4P data with numpoints set to the specified value.
        /// </summary>
        public MTS4PData(double[] Frequency, ISnPSetups snpSetups)
            : base(snpSetups)
        {
            this.SnPSetups = snpSetups;
            // NumPoints follows the array length, so an empty array gives an object with no
            // frequencies and empty parameter lists.
            NumPoints = Frequency.Length;
            freqlist = new List<double>(NumPoints);
            list = new Dictionary<SparamSXPEnum, List<FloatComplex>>();
            // Adds one entry for each enum value from S11 to S44 by stepping the enum. The
            // property getters rely on each key being present.
            for (SparamSXPEnum ValueDict = SparamSXPEnum.S11; ValueDict <= SparamSXPEnum.S44; ValueDict++)
            {
                list.Add(ValueDict, new List<FloatComplex>());
            }
            // Each point adds its frequency and one zeroval to every parameter list, keeping all
            // lists as long as freqlist.
            for (int i = 0; i < NumPoints; i++)
            {
                freqlist.Add(Frequency[i]);
                foreach (KeyValuePair<SparamSXPEnum, List<FloatComplex>> St in list)
                {
                    St.Value.Add(zeroval);
                }
            }
        }

        /// <summary>
        /// Constructs an instance of S4P data with numpoints set to the specified value.
        /// </summary>
        public MTS4PData(List<double> freqs, ISnPSetups snpSetups)
            : base(snpSetups)
        {
            this.SnPSetups = snpSetups;
            NumPoints = freqs.Count;
            // Remove off grid cal from the instance file. But keep in the assabet file.
            if (freqs[numpoints - 1] == -1) NumPoints = freqs.Count - 1;
            freqlist = new List<double>(NumPoints);
            list = new Dictionary<SparamSXPEnum, List<FloatComplex>>();
            for (SparamSXPEnum ValueDict = SparamSXPEnum.S11; ValueDict <= SparamSXPEnum.S44; ValueDict++)
            {
                // Capacity is reserved for NumPoints entries, then the loop below fills each list
                // with zeroval.
                list.Add(ValueDict, new List<FloatComplex>(NumPoints));
            }
            for (int i = 0; i < NumPoints; i++)
            {
                freqlist.Add(freqs[i]);
                foreach (KeyValuePair<SparamSXPEnum, List<FloatComplex>> St in list)
                {
                    St.Value.Add(zeroval);
                }
            }
        }

        /// <summary>
        /// Constructs an instance of S4P data from the specified file.
        /// </summary>
        public MTS4PData(string filename, ISnPSetups snpSetups)
            : base(snpSetups)
        {
            this.SnPSetups = snpSetups;
            int numstrings = 0;
            // A missing file throws before any list is created.
            if (File.Exists(filename))
            {
                freqlist = new List<double>();
                list = new Dictionary<SparamSXPEnum, List<FloatComplex>>();
                for (SparamSXPEnum ValueDict = SparamSXPEnum.S11; ValueDict <= SparamSXPEnum.S44; ValueDict++)
                {
                    list.Add(ValueDict, new List<FloatComplex>());
                }
                // Any failure inside LoadFile is replaced by one exception naming the file and the
                // numstrings count reached. This includes the empty-message exceptions for a bad
                // unit, format or token count.
                try
                {
                    NumPoints = LoadFile(filename, ref numstrings);
                }
                catch
                {
                    throw new Exception("S4P file " + filename + " line " + numstrings.ToString() + MTConstants.SnPCorruptedMessage);   //Snp file
                }
            }
            else
                throw new Exception("File " + filename + " not found");
        }

        /// <summary>
        /// Constructs an instance of S4P data with the specified number of points.
        /// </summary>
        public MTS4PData(int numPoints, ISnPSetups snpSetups)
            : base(snpSetups)
        {
            this.SnPSetups = snpSetups;
            NumPoints = numPoints;
            // Unlike the frequency constructors, nothing is appended here, so each list has Count
            // 0 until values are added.
            list = new Dictionary<SparamSXPEnum, List<FloatComplex>>();
            for (SparamSXPEnum ValueDict = SparamSXPEnum.S11; ValueDict <= SparamSXPEnum.S44; ValueDict++)
            {
                list.Add(ValueDict, new List<FloatComplex>(NumPoints));
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// The S13 parameter.  
        /// </summary>
        public List<FloatComplex> S13
        {
            // The getter and internal setter work on the shared dictionary. Assigning replaces the
            // S13 entry, so the new list must be as long as the others before writeValues indexes
            // it up to NumPoints.
            get { return list[SparamSXPEnum.S13]; }
            internal set { list[SparamSXPEnum.S13] = value; }
        }

        /// <summary>
        /// The S23 parameter.  
        /// </summary>
        public List<FloatComplex> S23
        {
            get { return list[SparamSXPEnum.S23]; }
            internal set { list[SparamSXPEnum.S23] = value; }
        }

        /// <summary>
        /// The S32 parameter.  
        /// </summary>
        public List<FloatComplex> S32
        {
            get { return list[SparamSXPEnum.S32]; }
            internal set { list[SparamSXPEnum.S32] = value; }
        }

        /// <summary>
        /// The S31 parameter.  
        /// </summary>
        public List<FloatComplex> S31
        {
            get { return list[SparamSXPEnum.S31]; }
            internal set { list[SparamSXPEnum.S31] = value; }
        }

        /// <summary>
        /// The S33 parameter.  
        /// </summary>
        public List<FloatComplex> S33
        {
            get { return list[SparamSXPEnum.S33]; }
            internal set { list[SparamSXPEnum.S33] = value; }
        }

        /// <summary>
        /// The S14 parameter.  
        /// </summary>
        public List<FloatComplex> S14
        {
            get { return list[SparamSXPEnum.S14]; }
            internal set { list[SparamSXPEnum.S14] = value; }
        }

        /// <summary>
        /// The S41 parameter.  
        /// </summary>
        public List<FloatComplex> S41
        {
            get { return list[SparamSXPEnum.S41]; }
            internal set { list[SparamSXPEnum.S41] = value; }
        }

        /// <summary>
        /// The S24 parameter.  
        /// </summary>
        public List<FloatComplex> S24
        {
            get { return list[SparamSXPEnum.S24]; }
            internal set { list[SparamSXPEnum.S24] = value; }
        }

        /// <summary>
        /// The S42 parameter.  
        /// </summary>
        public List<FloatComplex> S42
        {
            get { return list[SparamSXPEnum.S42]; }
            internal set { list[SparamSXPEnum.S42] = value; }
        }

        /// <summary>
        /// The S34 parameter.  
        /// </summary>
        public List<FloatComplex> S34
        {
            get { return list[SparamSXPEnum.S34]; }
            internal set { list[SparamSXPEnum.S34] = value; }
        }

        /// <summary>
        /// The S43 parameter.  
        /// </summary>
        public List<FloatComplex> S43
        {
            get { return list[SparamSXPEnum.S43]; }
            internal set { list[SparamSXPEnum.S43] = value; }
        }

        /// <summary>
        /// The S44 parameter.  
        /// </summary>
        public List<FloatComplex> S44
        {
            get { return list[SparamSXPEnum.S44]; }
            internal set { list[SparamSXPEnum.S44] = value; }
        }
        #endregion

        #region Private Methods

        protected override void writeValues(StreamWriter sw, double multiplier, ConvMode cnvmode, ChannelEnum chanNum, bool zeroMatch, bool zeroCoupling)
        {

            // The helper fills these three flags by ref. Both results start true, so a flag the
            // helper leaves unchanged counts as success.
            bool Warning = false;
            bool PassiveResult = true;
            bool CausalityResult = true;
            try
            {
                // The sixteen lists are passed in row order S11 to S44 with the four-port mode.
                // SnPSetups decides whether passivity and causality are applied and which comes
                // first.
                HelperClass.ApplyPassivityCausalityIfNeeded(S11, S12, S13, S14, S21, S22, S23, S24, S31, S32, S33, S34, S41, S42, S43, S44, PortNumberEnum.FourPort, SnPSetups.PassivityTolerance, SnPSetups.MakePassive, SnPSetups.MakeCausal, SnPSetups.PassivityFirst, NumPoints, ref Warning, ref PassiveResult, ref CausalityResult, SnPSetups.IsHarmonicSweep);
                // A failed step is reported through SnPSetups together with the Warning flag, and
                // writing still goes on.
                if (!PassiveResult)
                    SnPSetups.MakePassiveFailed(Warning);
                if (!CausalityResult)
                    SnPSetups.MakeCausalFailed(Warning);

                for (int i = 0; i < NumPoints; i++)
                {
                    // The stored frequency is scaled by multiplier for output and written with
                    // twelve decimals.
                    sw.Write("{0,0:F12}", multiplier * FreqList[i]);

                    FloatComplex dummy;
                    // Each parameter is converted to the cnvmode representation and written as two
                    // formfloat fields, real part then imaginary part.
                    dummy = ConvertSParamOut(cnvmode, S11[i]);
                    sw.Write(formfloat(dummy.Real));
                    sw.Write(formfloat(dummy.Imag));

                    dummy = ConvertSParamOut(cnvmode, S12[i]);
                    sw.Write(formfloat(dummy.Real));
                    sw.Write(formfloat(dummy.Imag));

                    dummy = ConvertSParamOut(cnvmode, S13[i]);
                    sw.Write(formfloat(dummy.Real));
                    sw.Write(formfloat(dummy.Imag));

                    dummy = ConvertSParamOut(cnvmode, S14[i]);
                    sw.Write(formfloat(dummy.Real));
                    // WriteLine after every fourth parameter ends one matrix row, so each point
                    // spans four lines. LoadFile expects this layout when it reads a file back.
                    sw.WriteLine(formfloat(dummy.Imag));

                    dummy = ConvertSParamOut(cnvmode, S21[i]);
                    sw.Write(formfloat(dummy.Real));
                    sw.Write(formfloat(dummy.Imag));

                    dummy = ConvertSParamOut(cnvmode, S22[i]);
                    sw.Write(formfloat(dummy.Real));
                    sw.Write(formfloat(dummy.Imag));

                    dummy = ConvertSParamOut(cnvmode, S23[i]);
                    sw.Write(formfloat(dummy.Real));
                    sw.Write(formfloat(dummy.Imag));

                    dummy = ConvertSParamOut(cnvmode, S24[i]);
                    sw.Write(formfloat(dummy.Real));
                    sw.WriteLine(formfloat(dummy.Imag));

                    dummy = ConvertSParamOut(cnvmode, S31[i]);
                    sw.Write(formfloat(dummy.Real));
                    sw.Write(formfloat(dummy.Imag));

                    dummy = ConvertSParamOut(cnvmode, S32[i]);
                    sw.Write(formfloat(dummy.Real));
                    sw.Write(formfloat(dummy.Imag));

                    dummy = ConvertSParamOut(cnvmode, S33[i]);
                    sw.Write(formfloat(dummy.Real));
                    sw.Write(formfloat(dummy.Imag));

                    dummy = ConvertSParamOut(cnvmode, S34[i]);
                    sw.Write(formfloat(dummy.Real));
                    sw.WriteLine(formfloat(dummy.Imag));

                    dummy = ConvertSParamOut(cnvmode, S41[i]);
                    sw.Write(formfloat(dummy.Real));
                    sw.Write(formfloat(dummy.Imag));

                    dummy = ConvertSParamOut(cnvmode, S42[i]);
                    sw.Write(formfloat(dummy.Real));
                    sw.Write(formfloat(dummy.Imag));

                    dummy = ConvertSParamOut(cnvmode, S43[i]);
                    sw.Write(formfloat(dummy.Real));
                    sw.Write(formfloat(dummy.Imag));

                    dummy = ConvertSParamOut(cnvmode, S44[i]);
                    sw.Write(formfloat(dummy.Real));
                    sw.WriteLine(formfloat(dummy.Imag));

                }
            }
            catch
            {
                // Any exception from the passivity step or from writing is replaced by this fixed
                // message, and the original exception is not kept.
                throw new Exception("Corrupted 2 port data found while writing to a file. MT_S4PData Line 427. Please report this error to Measurement group.");
            }
        }

        private String ReadLine(StreamReader reader)
        {
            // At end of file reader.ReadLine returns null and Trim then throws. When called from
            // LoadFile, this surfaces as the corrupted-file exception of the file constructor.
            string str = reader.ReadLine();
            str = str.Trim().ToUpper(CultureInfo.InvariantCulture);
            str = MTSXPData.CrunchLine(str);
            // The leading blank keeps this line's first token apart from the last token of the
            // line it is appended to.
            return " " + str;
        }
        public void CleanAndClear()
        {
            try
            {
                // The frequency list is emptied and its capacity set to zero. The parameter lists
                // are only emptied, so they keep their capacity and their dictionary keys.
                if (freqlist != null)
                {

                    if (freqlist.Count > 0)
                    {
                        freqlist.Clear();
                        freqlist.Capacity = 0;
                    }
                }
                if (list != null)
                {
                    foreach (KeyValuePair<SparamSXPEnum, List<FloatComplex>> VARIABLE in list)
                    {
                        if (VARIABLE.Value.Count > 0)
                        {
                            VARIABLE.Value.Clear();
                        }
                    }

                }
            }
            catch (Exception)
            {
                // The exception passes to the caller unchanged.
                throw;
            }
        }
        public override int LoadFile(string filename, ref int numstrings)
        {
            int n = 0;
            using (StreamReader reader = new StreamReader(filename))
            {
                bool flag = false;
                string splitChars = " ";
                char[] splitCharsArray = splitChars.ToCharArray();
                string[] strArray = null;
                string nextline = null;
                // These defaults, GHz and magnitude-angle, apply when no '#' line comes before the
                // data.
                double unitMultiplier = 1.0e9;
                ConvMode sParamConvMode = ConvMode.MagPhase;
                while (!flag)
                {
                    nextline = reader.ReadLine();
                    if (nextline == null)
                    {
                        flag = true;
                    }
                    else
                    {
                        nextline = nextline.Trim().ToUpper(CultureInfo.InvariantCulture);
                        // Blank lines and lines starting with '!' or ';' are skipped as comments
                        // but still counted in numstrings.
                        if (!(nextline == "") && (nextline[0] != '!') && (nextline[0] != ';'))
                        {
                            if (nextline[0] == '#')
                            {
                                // The '#' becomes a blank before crunching and splitting on
                                // spaces. The unit is then read from token 1 and the format from
                                // token 3.
                                nextline = nextline.Replace('#', ' ');
                                nextline = MTSXPData.CrunchLine(nextline);
                                strArray = nextline.Split(splitCharsArray);
                                nextline = strArray[1];
                                if (nextline == "HZ")
                                {
                                    unitMultiplier = 1.0;
                                }
                                else if (nextline == "KHZ")
                                {
                                    unitMultiplier = 1000.0;
                                }
                                else if (nextline == "MHZ")
                                {
                                    unitMultiplier = 1000000.0;
                                }
                                else
                                {
                                    if (!(nextline == "GHZ"))
                                    {
                                        // An unknown unit or format throws with an empty message.
                                        // The file constructor wraps it again with the file name
                                        // and line count.
                                        throw new Exception("");
                                    }
                                    unitMultiplier = 1.0e9;
                                }
                                nextline = strArray[3];
                                if (nextline == "DB")
                                {
                                    sParamConvMode = ConvMode.LogMagPhase;
                                }
                                else if (nextline == "MA")
                                {
                                    sParamConvMode = ConvMode.MagPhase;
                                }
                                else
                                {
                                    if (!(nextline == "RI"))
                                    {
                                        throw new Exception("");
                                    }
                                    sParamConvMode = ConvMode.RealImag;
                                }
                            }
                            else
                            {
                                // Any other line starts a data record. n counts records and
                                // becomes the NumPoints value returned to the constructor.
                                n++;
                                // Three more lines are appended, so one record is four text lines,
                                // one per matrix row, matching writeValues.
                                for (int j = 1; j < 4; j++)
                                {
                                    nextline = nextline + ReadLine(reader);
                                }
                                nextline = MTSXPData.CrunchLine(nextline);
                                strArray = nextline.Split(splitCharsArray);
                                // The expected 33 tokens are one frequency plus sixteen parameters
                                // times two numbers. For example, a record missing one pair splits
                                // into 31 tokens and is rejected.
                                if (strArray.Length != 33)
                                {
                                    throw new Exception("");
                                }
                                int i = 0;
                                // The frequency is scaled by the option-line unit, so '2.5' under
                                // MHZ is stored as 2500000.
                                FreqList.Add(unitMultiplier * Convert.ToDouble(strArray[i]));
                                i = 1;
                                // Pairs are read in row order S11, S12, S13, S14, S21 and so on up
                                // to S44, stepping i by two. ConvertSParam turns each pair in the
                                // file's format into a FloatComplex.
                                S11.Add(ConvertSParam(sParamConvMode, strArray[i], strArray[i + 1]));
                                i += 2;
                                S12.Add(ConvertSParam(sParamConvMode, strArray[i], strArray[i + 1]));
                                i += 2;
                                S13.Add(ConvertSParam(sParamConvMode, strArray[i], strArray[i + 1]));
                                i += 2;
                                S14.Add(ConvertSParam(sParamConvMode, strArray[i], strArray[i + 1]));
                                i += 2;
                                S21.Add(ConvertSParam(sParamConvMode, strArray[i], strArray[i + 1]));
                                i += 2;
                                S22.Add(ConvertSParam(sParamConvMode, strArray[i], strArray[i + 1]));
                                i += 2;
                                S23.Add(ConvertSParam(sParamConvMode, strArray[i], strArray[i + 1]));
                                i += 2;
                                S24.Add(ConvertSParam(sParamConvMode, strArray[i], strArray[i + 1]));
                                i += 2;
                                S31.Add(ConvertSParam(sParamConvMode, strArray[i], strArray[i + 1]));
                                i += 2;
                                S32.Add(ConvertSParam(sParamConvMode, strArray[i], strArray[i + 1]));
                                i += 2;
                                S33.Add(ConvertSParam(sParamConvMode, strArray[i], strArray[i + 1]));
                                i += 2;
                                S34.Add(ConvertSParam(sParamConvMode, strArray[i], strArray[i + 1]));
                                i += 2;
                                S41.Add(ConvertSParam(sParamConvMode, strArray[i], strArray[i + 1]));
                                i += 2;
                                S42.Add(ConvertSParam(sParamConvMode, strArray[i], strArray[i + 1]));
                                i += 2;
                                S43.Add(ConvertSParam(sParamConvMode, strArray[i], strArray[i + 1]));
                                i += 2;
                                S44.Add(ConvertSParam(sParamConvMode, strArray[i], strArray[i + 1]));
                            }
                        }
                        // numstrings counts only the lines taken by this outer loop, including
                        // skipped comment lines. The three lines read inside a record are not
                        // added.
                        numstrings++;
                    }
                }
            }

            // Returns the number of records read; each parameter list and the frequency list
            // gained one entry per record.
            return n;
        }
        #endregion

    }
}
