/*
 * Holds three-port S-parameter data as one list of complex values per parameter, keyed by
 * SparamSXPEnum in the inherited dictionary, next to a matching frequency list. The data is either
 * built zero-filled from a given frequency set or read from a Touchstone-style text file. LoadFile
 * reads the option line and then three-line data records in row-major order (S11 S12 S13 / S21 S22
 * S23 / S31 S32 S33), and writeValues writes them back out in that same order, so a file can
 * round-trip. ReassignPorts swaps parameters in place for a port remap, using GetPortsGivenSparam
 * and GetAppropriateSparam to decode and re-encode parameter names. Every constructor creates the
 * dictionary entries before anything reads the S-parameter properties.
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
    internal class MTS3PData : MTSXPData, IS3PData
    {
        #region constructors
        // this is really just silly because it should (but can't)
        // call another constructor...
        public MTS3PData(double[] Frequency)
        {
            // A zero-length array gives NumPoints 0, and every list stays empty.
            NumPoints = Frequency.Length;

            freqlist = new List<Double>(NumPoints);
            list = new Dictionary<SparamSXPEnum, List<FloatComplex>>();
            // The loop steps through the enum's underlying values, so it adds every SparamSXPEnum
            // value from S11p through S33p inclusive as a key.
            for (SparamSXPEnum ss = SparamSXPEnum.S11p; ss <= SparamSXPEnum.S33p; ss++)
            {
                list.Add(ss, new List<FloatComplex>());
            }

            // Each parameter list gets one zeroval per frequency, so every list ends up the same
            // length as freqlist and can be indexed by point.
            for (int i = 0; i < NumPoints; ++i)
            {
                freqlist.Add(Frequency[i]);
                foreach (KeyValuePair<SparamSXPEnum, List<FloatComplex>> pair in list)
                {
                    pair.Value.Add(zeroval);
                }
            }
        }

        public MTS3PData(List<Double> freqs)
        {
            NumPoints = freqs.Count;
            // A final entry of exactly -1.0 counts as a terminator: it is left out of the point
            // count and is never copied into freqlist.
            if (freqs[numpoints - 1] == -1.0)
            {
                NumPoints = freqs.Count - 1;
            }
            freqlist = new List<Double>(NumPoints);
            list = new Dictionary<SparamSXPEnum, List<FloatComplex>>();
            for (SparamSXPEnum ss = SparamSXPEnum.S11p; ss <= SparamSXPEnum.S33p; ss++)
            {
                // Capacity is preset to the point count because each list is filled to exactly
                // that length just below.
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

        public MTS3PData(string filename)
        {
            // This counter is passed by ref into LoadFile so that, after a failure, it still holds
            // how far parsing got when the error message is built.
            int numstrings = 0;

            if (File.Exists(filename))
            {
                freqlist = new List<Double>();
                list = new Dictionary<SparamSXPEnum, List<FloatComplex>>();
                for (SparamSXPEnum ss = SparamSXPEnum.S11p; ss <= SparamSXPEnum.S33p; ss++)
                {
                    list.Add(ss, new List<FloatComplex>());
                }

                // LoadFile appends to the empty lists made above, and its return value, the number
                // of data records, becomes NumPoints.
                try
                {
                   NumPoints =  LoadFile(filename, ref numstrings);
                }
                catch
                {
                    // Every parse error is replaced by one exception that names the file and the
                    // progress count. The counter goes up once per loop pass in LoadFile, so a
                    // three-line data record counts as one.
                    throw new Exception("S3P file "+filename+" line "+numstrings.ToString()+MTConstants.SnPCorruptedMessage);
                }
                

            }
            else
            {
                // some sort of error and bad return
                throw new Exception("File "+filename+" not found");
            }
        }
        #endregion

        #region properties

        /// <summary>
        /// The getter returns the live list held in the dictionary, so changes to it change this
        /// object. The setter swaps in a new list object and does not check its length against
        /// NumPoints.
        /// </summary>
        public List<FloatComplex> S13
        {
            get
            {
                return list[SparamSXPEnum.S13p];
            }

            internal set
            {
                list[SparamSXPEnum.S13p] = value;
            }
        }

        public List<FloatComplex> S23
        {
            get
            {
                return list[SparamSXPEnum.S23p];
            }

            internal set
            {
                list[SparamSXPEnum.S23p] = value;
            }
        }

        public List<FloatComplex> S32
        {
            get
            {
                return list[SparamSXPEnum.S32p];
            }

            internal set
            {
                list[SparamSXPEnum.S32p] = value;
            }
        }

        public List<FloatComplex> S31
        {
            get
            {
                return list[SparamSXPEnum.S31p];
            }

            internal set
            {
                list[SparamSXPEnum.S31p] = value;
            }
        }

        public List<FloatComplex> S33
        {
            get
            {
                return list[SparamSXPEnum.S33p];
            }

            internal set
            {
                list[SparamSXPEnum.S33p] = value;
            }
        }
        #endregion

        #region methods

        protected override void writeValues(StreamWriter sw, double multiplier, ConvMode cnvmode, ChannelEnum chanNum,
                                            bool zeroMatch, bool zeroCoupling)
        {
            // Without a SystemControl instance, no passivity or causality step runs, and the
            // stored values are written unchanged.
            if (SystemControl.Instance != null)
            {
                //makepassiveadn MakeCausal modifications with HS
                ISnPSetups snp = SystemControl.Instance.ChannelCollection[chanNum].TransmisionReflection.SnPSetups;
                Boolean failure = false;
                Boolean MakePassivePassed = true;
                Boolean MakeCausalPassed = true;
                // This runs before the write loop, so the lines written reflect any passivity or
                // causality changes it made. The three flags come back through ref.
                MakeCausalAndPassiveIfNeeded(snp.PassivityTolerance, snp.MakePassive, snp.MakeCausal, snp.PassivityFirst, ref failure, ref MakePassivePassed, ref MakeCausalPassed, snp.IsHarmonicSweep);
                // output failure message
                if (!SystemControl.Instance.InRemote)
                {

                    //If MakePassivePassed = false, then the object is not MakePassive
                    if (!MakePassivePassed)
                    {
                        snp.MakePassiveFailed(failure);
                    }
                    //IF MakeCausalPassed = false, then the object is not MakeCasual
                    if (!MakeCausalPassed)
                    {
                        snp.MakeCausalFailed(failure);
                    }
                }
            }

            // Each point writes three text lines, one row of the 3x3 matrix per line, and each
            // line ends with WriteLine after its third parameter.
            for (int i = 0; i < NumPoints; ++i)
            {

                FloatComplex val;

                // freq
                sw.Write("{0,0:F12}", (multiplier * FreqList[i]));

                // s11
                val = ConvertSParamOut(cnvmode, S11[i], zeroMatch, false);
                sw.Write(formfloat(val.Real));
                sw.Write(formfloat(val.Imag));

                // s12
                val = ConvertSParamOut(cnvmode, S12[i], false, false);
                sw.Write(formfloat(val.Real));
                sw.Write(formfloat(val.Imag));

                // s13
                val = ConvertSParamOut(cnvmode, S13[i], false, false);
                sw.Write(formfloat(val.Real));
                sw.WriteLine(formfloat(val.Imag));

                // s21
                val = ConvertSParamOut(cnvmode, S21[i], false, false);
                sw.Write(formfloat(val.Real));
                sw.Write(formfloat(val.Imag));

                // s22
                val = ConvertSParamOut(cnvmode, S22[i], zeroMatch, false);
                sw.Write(formfloat(val.Real));
                sw.Write(formfloat(val.Imag));

                // s23
                val = ConvertSParamOut(cnvmode, S23[i], false, false);
                sw.Write(formfloat(val.Real));
                sw.WriteLine(formfloat(val.Imag));

                // s31
                val = ConvertSParamOut(cnvmode, S31[i], false, false);
                sw.Write(formfloat(val.Real));
                sw.Write(formfloat(val.Imag));

                // s32
                val = ConvertSParamOut(cnvmode, S32[i], false, false);
                sw.Write(formfloat(val.Real));
                sw.Write(formfloat(val.Imag));

                //33
                val = ConvertSParamOut(cnvmode, S33[i], zeroMatch, false);
                sw.Write(formfloat(val.Real));
                sw.WriteLine(formfloat(val.Imag));
            }
        }

        // read line and forgive people who
        // use (1) continuation characters and (2) no crlf
        string ReadLine(StreamReader reader)
        {
            // At end of stream ReadLine returns null, and the Trim call then throws. Inside
            // LoadFile this turns a record cut short at the end of the file into the constructor's
            // corrupted-file exception.
            string line = reader.ReadLine();
            line = line.Trim().ToUpper(CultureInfo.InvariantCulture);

            line = CrunchLine(line);

            // pad front with one seperator in case first freq starts at 1st line and is digit 0
            return " " + line;
        }

        // typically endexceptions will cause an exception to be thrown
        // so the caller needs a try/protect structure any way.
        public override int LoadFile(string filename, ref int numstrings)
        {
            // The loop reads one physical line per pass, except that a data line pulls in two
            // more. It skips blank lines and lines starting with '!' or ';'. '#' lines set the
            // unit and format, and any other line starts a data record.
            int pointCount = 0;

            using (StreamReader reader = new StreamReader(filename))
            {
                Boolean isEOF = false;

                const string seperators = " ";
                char[] dl = seperators.ToCharArray(0, 1);
                string[] strb = null;

                string line = null;

                // asume ghz in first line but take whatever is there
                double freqmultiplier = 1E9;
                // MagPhase first line format but take whatever is there.
                ConvMode loadMode = ConvMode.MagPhase;

                while (!isEOF)
                {
                    // stop loop when finding end statement or end of file
                    line = reader.ReadLine();
                    if (line == null)
                    {
                        // drop out if in virtual eof .. way inside a string
                        isEOF = true;
                    }
                    else
                    {
                        // line.trim did not remove &#10;
                        line = line.Trim().ToUpper(CultureInfo.InvariantCulture);

                        // skip blank/comment lines
                        if (line != "" && line[0] != '!' && line[0] != ';')
                        {
                            // first non comment "should" be a parameter line
                            if (line[0] == '#')
                            {
                                // change # to a blank so delimiter parsing is easy
                                line = line.Replace('#', ' ');

                                // more white space format conditioning
                                line = CrunchLine(line);

                                // break up header into token strings
                                strb = line.Split(dl);

                                //  parse second token for frequency multiplier ... table 7.4
                                line = strb[1];
                                // For example, "# MHZ S DB R 50" gives a multiplier of 1E6 and
                                // LogMagPhase. An unknown unit, or a header too short to have
                                // token 3, throws, and the constructor reports the file as
                                // corrupted.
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
                                    throw new Exception("");
                                }

                                // parse fourth token for data format (table 7.5)
                                // RI, MA, DB
                                line = strb[3];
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
                                    throw new Exception("");
                                }


                            }
                            else
                            {
                                // don't start on a comment line
                                // stop at start of next comment line for s2p .. not true for s1p
                                pointCount++;

                                // data line construction
                                line += ReadLine(reader);
                                line += ReadLine(reader);

                                // more white space format conditioning
                                line = CrunchLine(line);

                                //tokenise it all for simple numerical conversion
                                strb = line.Split(dl);

                                // Exactly 19 tokens are needed: one frequency plus nine real
                                // pairs. A record split over more or fewer lines, or with extra
                                // values, throws.
                                if (strb.Length != 19)
                                {
                                    // extra foolish just having this here in a loop don't remove
                                    throw new Exception("");
                                }

                                // value load
                                FreqList.Add(freqmultiplier * (Convert.ToDouble(strb[0], CultureInfo.InvariantCulture)));
                                // Token pairs are read row-major: S11 from tokens 1-2, through S33
                                // from tokens 17-18. Each pair is converted under the format
                                // chosen in the header.
                                S11.Add(ConvertSParam(loadMode, strb[1], strb[2]));
                                S12.Add(ConvertSParam(loadMode, strb[3], strb[4]));
                                S13.Add(ConvertSParam(loadMode, strb[5], strb[6]));
                                S21.Add(ConvertSParam(loadMode, strb[7], strb[8]));
                                S22.Add(ConvertSParam(loadMode, strb[9], strb[10]));
                                S23.Add(ConvertSParam(loadMode, strb[11], strb[12]));
                                S31.Add(ConvertSParam(loadMode, strb[13], strb[14]));
                                S32.Add(ConvertSParam(loadMode, strb[15], strb[16]));
                                S33.Add(ConvertSParam(loadMode, strb[17], strb[18]));

                            }
                        }
                        // This counts every line the loop reads, including comment and '#' lines,
                        // but not the two extra lines a data record reads.
                        numstrings++;
                    }
                }
            }

            return pointCount;
        }

        /// <summary>
        /// For each parameter, the code works out which old parameter should supply its values
        /// under the port remap, then overwrites the values in place. The list objects stay the
        /// same, so any references held elsewhere see the new data. For example, with ports 1 and 2
        /// swapped and port 3 kept, S11 takes the old S22 values and S13 takes the old S23 values.
        /// </summary>
        public void ReassignPorts(IDictionary<PortNumberEnum, PortNumberEnum> portList)
        {
            IDictionary<SparamSXPEnum, SparamSXPEnum> reAssignedSparams = new Dictionary<SparamSXPEnum, SparamSXPEnum>();
            IDictionary<SparamSXPEnum, List<FloatComplex>> data
                = new Dictionary<SparamSXPEnum, List<FloatComplex>>();
            foreach (KeyValuePair<SparamSXPEnum, List<FloatComplex>> pair in list)
            {
                reAssignedSparams.Add(pair.Key, GetNeededSparam(portList, pair.Key));
                // The copies are a snapshot. Without them, overwriting in place would let later
                // parameters read values that were already swapped.
                data.Add(pair.Key, new List<FloatComplex>(pair.Value));
            }

            foreach (KeyValuePair<SparamSXPEnum, List<FloatComplex>> pair in list)
            {
                for (int i = 0; i < pair.Value.Count; ++i)
                {
                    // Only list elements are assigned, not dictionary entries, so enumerating the
                    // dictionary here is allowed. If portList lacks a port, or the mapped
                    // parameter is not a key, a KeyNotFoundException is thrown.
                    pair.Value[i] = data[reAssignedSparams[pair.Key]][i];
                }
            }            
        }

        /// <summary>
        /// The parameter is split into its two ports, each port is sent through the mapping, and
        /// the result is put back together. For example, S31p is Port3/Port1, which under a 1↔3
        /// swap becomes Port1/Port3 and so S13p.
        /// </summary>
        private SparamSXPEnum GetNeededSparam(IDictionary<PortNumberEnum, PortNumberEnum> portLists, SparamSXPEnum origSparam)
        {
            PortNumberEnum driving = PortNumberEnum.Port1;
            PortNumberEnum reference = PortNumberEnum.Port1;
            GetPortsGivenSparam(ref driving, ref reference, origSparam);

            driving = portLists[driving];
            reference = portLists[reference];

            return GetAppropriateSparam(driving, reference);

        }

        /// <summary>
        /// The first digit of the name goes to driving and the second to reference, across all
        /// sixteen 4-port names. Any other value leaves both ref arguments as the caller set them.
        /// </summary>
        private void GetPortsGivenSparam(ref PortNumberEnum driving, ref PortNumberEnum reference, SparamSXPEnum sparam)
        {
            switch (sparam)
            {
                case SparamSXPEnum.S11p:
                    driving = PortNumberEnum.Port1;
                    reference = PortNumberEnum.Port1;
                    break;

                case SparamSXPEnum.S21p:
                    driving = PortNumberEnum.Port2;
                    reference = PortNumberEnum.Port1;
                    break;

                case SparamSXPEnum.S31p:
                    driving = PortNumberEnum.Port3;
                    reference = PortNumberEnum.Port1;
                    break;

                case SparamSXPEnum.S41p:
                    driving = PortNumberEnum.Port4;
                    reference = PortNumberEnum.Port1;
                    break;

                case SparamSXPEnum.S12p:
                    driving = PortNumberEnum.Port1;
                    reference = PortNumberEnum.Port2;
                    break;

                case SparamSXPEnum.S22p:
                    driving = PortNumberEnum.Port2;
                    reference = PortNumberEnum.Port2;
                    break;

                case SparamSXPEnum.S32p:
                    driving = PortNumberEnum.Port3;
                    reference = PortNumberEnum.Port2;
                    break;

                case SparamSXPEnum.S42p:
                    driving = PortNumberEnum.Port4;
                    reference = PortNumberEnum.Port2;
                    break;


                case SparamSXPEnum.S13p:
                    driving = PortNumberEnum.Port1;
                    reference = PortNumberEnum.Port3;
                    break;

                case SparamSXPEnum.S23p:
                    driving = PortNumberEnum.Port2;
                    reference = PortNumberEnum.Port3;
                    break;

                case SparamSXPEnum.S33p:
                    driving = PortNumberEnum.Port3;
                    reference = PortNumberEnum.Port3;
                    break;

                case SparamSXPEnum.S43p:
                    driving = PortNumberEnum.Port4;
                    reference = PortNumberEnum.Port3;
                    break;

                case SparamSXPEnum.S14p:
                    driving = PortNumberEnum.Port1;
                    reference = PortNumberEnum.Port4;
                    break;

                case SparamSXPEnum.S24p:
                    driving = PortNumberEnum.Port2;
                    reference = PortNumberEnum.Port4;
                    break;

                case SparamSXPEnum.S34p:
                    driving = PortNumberEnum.Port3;
                    reference = PortNumberEnum.Port4;
                    break;

                case SparamSXPEnum.S44p:
                    driving = PortNumberEnum.Port4;
                    reference = PortNumberEnum.Port4;
                    break;

            }
        }

        /// <summary>
        /// This is the inverse of GetPortsGivenSparam: reference picks the second digit and driving
        /// the first. A port pair that none of the cases match falls back to S11p.
        /// </summary>
        private SparamSXPEnum GetAppropriateSparam(PortNumberEnum driving, PortNumberEnum reference)
        {
            SparamSXPEnum sparam = SparamSXPEnum.S11p;

            switch (reference)
            {
                case PortNumberEnum.Port1:
                    switch (driving)
                    {
                        case PortNumberEnum.Port1:
                            sparam = SparamSXPEnum.S11p;
                            break;

                        case PortNumberEnum.Port2:
                            sparam = SparamSXPEnum.S21p;
                            break;

                        case PortNumberEnum.Port3:
                            sparam = SparamSXPEnum.S31p;
                            break;

                        case PortNumberEnum.Port4:
                            sparam = SparamSXPEnum.S41p;
                            break;
                    }
                    break;

                case PortNumberEnum.Port2:
                    switch (driving)
                    {
                        case PortNumberEnum.Port1:
                            sparam = SparamSXPEnum.S12p;
                            break;

                        case PortNumberEnum.Port2:
                            sparam = SparamSXPEnum.S22p;
                            break;

                        case PortNumberEnum.Port3:
                            sparam = SparamSXPEnum.S32p;
                            break;

                        case PortNumberEnum.Port4:
                            sparam = SparamSXPEnum.S42p;
                            break;
                    }
                    break;

                case PortNumberEnum.Port3:
                    switch (driving)
                    {
                        case PortNumberEnum.Port1:
                            sparam = SparamSXPEnum.S13p;
                            break;

                        case PortNumberEnum.Port2:
                            sparam = SparamSXPEnum.S23p;
                            break;

                        case PortNumberEnum.Port3:
                            sparam = SparamSXPEnum.S33p;
                            break;

                        case PortNumberEnum.Port4:
                            sparam = SparamSXPEnum.S43p;
                            break;
                    }
                    break;

                case PortNumberEnum.Port4:
                    switch (driving)
                    {
                        case PortNumberEnum.Port1:
                            sparam = SparamSXPEnum.S14p;
                            break;

                        case PortNumberEnum.Port2:
                            sparam = SparamSXPEnum.S24p;
                            break;

                        case PortNumberEnum.Port3:
                            sparam = SparamSXPEnum.S34p;
                            break;

                        case PortNumberEnum.Port4:
                            sparam = SparamSXPEnum.S44p;
                            break;
                    }
                    break;
            }

            return sparam;
        }

        #endregion
    }
}
