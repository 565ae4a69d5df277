using System;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Runtime.InteropServices;
using ICSharpCode.SharpZipLib.Zip;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.PostProcessing.Parsers;
using AC_MiddleTierPublic;
using AC_Mobius2;
using Mobius2 = AC_Mobius2.API;

namespace VallaLio.Impl.PostProcessing.Calibration
{
    /// <summary>
    /// Real at byte 0 and imaginary at byte 4, eight bytes in all, a packed pair of
    /// single-precision floats.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    internal struct FloatComplexBits
    {
        [FieldOffsetAttribute(0)] public Single real;
        [FieldOffsetAttribute(4)] public Single imag;
    }

    public partial class MTS2PData : IMTS2PData
    {

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Oflist">Frequency list from other.</param>
        /// <param name="OS11">S11 complex list from other.</param>
        /// <param name="OS12">S12 complex list from other.</param>
        /// <param name="OS21">S21 complex list from other.</param>
        /// <param name="OS22">S22 complex list from other.</param>
        public MTS2PData(List<double> Oflist, List<FloatComplex> OS11, List<FloatComplex> OS12, List<FloatComplex> OS21, List<FloatComplex> OS22)
        {
            // All four S lists must have exactly this many points, or the constructor throws
            // before any field is set.
            int nptcheck = Oflist.Count;  // this is supposed to be our source of truth
            if((nptcheck == OS11.Count) && (nptcheck == OS12.Count) && (nptcheck == OS21.Count) && (nptcheck == OS22.Count))
            {
                freqlist = new List<double>();
                s11 = new List<FloatComplex>();
                s12 = new List<FloatComplex>();
                s21 = new List<FloatComplex>();
                s22 = new List<FloatComplex>();
                this.NumPoints = nptcheck;

                for (int i = 0; i < this.NumPoints; i++)
                {
                    this.FreqList.Add(Oflist[i]);
                    this.S11.Add(OS11[i]);
                    this.S12.Add(OS12[i]);
                    this.S21.Add(OS21[i]);
                    this.S22.Add(OS22[i]);
                }
            }
            else
            {
                throw new Exception("Element count mismatch in components to copy");
            }
        }

        /// <summary>
        /// Constructor useful for conversion of Dictionary returned from DeEmbedding to this.
        /// </summary>
        /// <param name="list">The dictionary of S-parameters to convert</param>
        /// <param name="Oflist">Frequency list</param>
        public MTS2PData(IDictionary<MTEnum.SparamSXPEnum, List<FloatComplex>> list, List<double> Oflist)
        {
            // No length check here: a dictionary list shorter than Oflist throws out of range, and
            // a missing S-parameter key throws on lookup.
            int nptcheck = Oflist.Count;
            freqlist = new List<double>();
            s11 = new List<FloatComplex>();
            s12 = new List<FloatComplex>();
            s21 = new List<FloatComplex>();
            s22 = new List<FloatComplex>();
            this.NumPoints = nptcheck;

            for (int i = 0; i < this.NumPoints; i++)
            {
                this.FreqList.Add(Oflist[i]);
                this.S11.Add(list[MTEnum.SparamSXPEnum.S11][i]);
                this.S12.Add(list[MTEnum.SparamSXPEnum.S12][i]);
                this.S21.Add(list[MTEnum.SparamSXPEnum.S21][i]);
                this.S22.Add(list[MTEnum.SparamSXPEnum.S22][i]);
            }
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="other">The object to copy.</param>
        public MTS2PData(MTS2PData other)
        {
            freqlist = new List<double>();
            s11 = new List<FloatComplex>();
            s12 = new List<FloatComplex>();
            s21 = new List<FloatComplex>();
            s22 = new List<FloatComplex>();
            this.NumPoints = other.NumPoints;

            for (int i = 0; i < this.NumPoints; i++)
            {
                this.FreqList.Add(other.FreqList[i]);
                this.S11.Add(other.S11[i]);
                this.S12.Add(other.S12[i]);
                this.S21.Add(other.S21[i]);
                this.S22.Add(other.S22[i]);
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Frequency">Create an empty data list with this frequency array.</param>
        public MTS2PData(double[] Frequency)
        {
            //  Contructor variant when you already have a frequency array
            this.NumPoints = Frequency.Length;
            // Every S value starts at zero; only the frequencies are filled in.
            freqlist = new List<double>(NumPoints);
            s11 = new List<FloatComplex>(NumPoints);
            s12 = new List<FloatComplex>(NumPoints);
            s21 = new List<FloatComplex>(NumPoints);
            s22 = new List<FloatComplex>(NumPoints);

            for (int i = 0; i < this.NumPoints; i++)
            {
                freqlist.Add(Frequency[i]);
                s11.Add(zeroval);
                s12.Add(zeroval);
                s21.Add(zeroval);
                s22.Add(zeroval);
            }
        }

        /// <summary>
        /// Constructor to open S2PFile and add to the data store
        /// </summary>
        /// <param name="filename">The name of the file to load into this object.</param>
        public MTS2PData(String filename)
        {
            int numstrings = 0;

            // A missing file throws before any field is set.
            if(File.Exists(filename))
            {
                freqlist = new List<double>();
                s11 = new List<FloatComplex>();
                s12 = new List<FloatComplex>();
                s21 = new List<FloatComplex>();
                s22 = new List<FloatComplex>();

                try
                {
                    this.NumPoints = LoadS2PFile(filename, ref numstrings);
                }
                catch
                {
                    // Any parse failure is rethrown with the count of lines read so far, which is
                    // the corrupt line's 0-based index (header and blank lines included); the
                    // inner exception is dropped.
                    throw new Exception("S2P file " + filename + " line " + numstrings.ToString() + " is corrupted");
                }
            }
            else
            {
                throw new Exception("File " + filename + " not found");
            }
        }

        /// <summary>
        /// A constructor where the provided frequency list may end in a -1 EOF.
        /// </summary>
        /// <param name="freqs">The input frequency list, which may or may not end in a -1.</param>
        public MTS2PData(List<double> freqs)
        {
            // A trailing -1.0 is an end marker and is dropped, so [1e9, 2e9, -1] gives two points.
            // An empty list throws on the index.
            this.NumPoints = freqs.Count;

            if (freqs[numpoints-1] == -1.0)
                numpoints = freqs.Count - 1;

            freqlist = new List<double>(NumPoints);
            s11 = new List<FloatComplex>(NumPoints);
            s12 = new List<FloatComplex>(NumPoints);
            s21 = new List<FloatComplex>(NumPoints);
            s22 = new List<FloatComplex>(NumPoints);

            for (int i = 0; i < this.NumPoints; i++)
            {
                freqlist.Add(freqs[i]);
                s11.Add(zeroval);
                s12.Add(zeroval);
                s21.Add(zeroval);
                s22.Add(zeroval);
            }
        }

        /// <summary>
        /// Set on its own, this value does not resize the lists, and loops indexing up to NumPoints
        /// rely on them matching.
        /// </summary>
        public int NumPoints        // safer to use this get/set for this public property than the private field numpoints directly...
        {
            get { return numpoints; }
            set { numpoints = value; }
        }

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
        /// Load a file.
        /// </summary>
        /// <param name="filename">Name of file to load</param>
        /// <param name="numstrings">Number of strings found in file</param>
        /// <returns></returns>
        public int LoadS2PFile(String filename, ref int numstrings)
        {
            // Counts data lines only; comments, blanks and the option line are skipped.
            int ip = 0; // this will become numpoints

            using (StreamReader sr = new StreamReader(filename)) // this will make sure we always close this file
            {
                bool eof = false;
                String splitter = " ";
                char[] charArray = splitter.ToCharArray();
                String[] sA = null;
                String sTemp = null;
                // With no option line, frequencies are taken as GHz and values as magnitude/angle.
                double energyScale = 1E9;
                ConvMode convmode = ConvMode.MagPhase;

                while (!eof)
                {
                    sTemp = sr.ReadLine();
                    if (sTemp == null)
                    {
                        eof = true;
                        break;
                    }
                    // Upper-casing lets "ghz", "db" and the like match the tests below.
                    sTemp = sTemp.Trim().ToUpper();

                    if (sTemp.Length == 0) { numstrings = numstrings + 1; continue; }
                    if (sTemp[0] == '!' || sTemp[0] == ';') { numstrings = numstrings + 1; continue; }

                    if (sTemp[0] == '#')
                    {
                        // Control_and_comment line.  MHz/ GHz and formatting defns only in touchstone
                        sTemp = sTemp.Replace('#', ' ');
                        sTemp = CrunchLine(sTemp);
                        // Once the '#' is blanked and spaces collapsed, the line begins with a
                        // space, so sA[0] is empty, sA[1] the unit and sA[3] the format ("# GHZ S
                        // DB R 50" gives "GHZ" and "DB").
                        sA = sTemp.Split(charArray);

                        // first lets deal with energy scale
                        sTemp = sA[1]; // Energy Scale
                        // An unknown unit or format throws, and the constructor reports it as a
                        // corrupt line.
                        if (sTemp == "HZ")
                            energyScale = 1;
                        else if (sTemp == "KHZ")
                            energyScale = 1E+3;
                        else if (sTemp == "MHZ")
                            energyScale = 1E+6;
                        else if (sTemp == "GHZ")
                            energyScale = 1E+9;
                        else
                            throw new Exception("");

                        // now lets deal with the s-param conversion
                        sTemp = sA[3]; // Conversion
                        if (sTemp == "DB")
                            convmode = ConvMode.LogMagPhase;
                        else if (sTemp == "MA")
                            convmode = ConvMode.MagPhase;
                        else if (sTemp == "RI")
                            convmode = ConvMode.RealImag;
                        else
                            throw new Exception("");

                        numstrings = numstrings + 1;
                        continue; // move on to the next line
                    }

                    ip++; // increment numpoints

                    sTemp = CrunchLine(sTemp);

                    sA = sTemp.Split(charArray);
                    // A data line needs exactly nine fields: frequency and then four value pairs.
                    if (sA.Length != 9) throw new Exception("");

                    // With MHZ, "1500" is stored as 1.5e9 Hz.
                    FreqList.Add(energyScale * Convert.ToDouble(sA[0]));
                    S11.Add(ConvertSParam(convmode, sA[1], sA[2]));
                    // File order is S11, S21, S12, S22, as Touchstone gives it for two ports, not
                    // the property order.
                    S21.Add(ConvertSParam(convmode, sA[3], sA[4]));
                    S12.Add(ConvertSParam(convmode, sA[5], sA[6]));
                    S22.Add(ConvertSParam(convmode, sA[7], sA[8]));

                    numstrings = numstrings + 1;
                }
            }

            return ip;
        }

        /// <summary>
        /// Elemenate all doubled spaces and tabs.
        /// </summary>
        /// <param name="inputline"></param>
        /// <returns></returns>
        public String CrunchLine(String inputline)
        {
            // remove remove any tab characters
            inputline = inputline.Replace('\t', ' ');
            // need to elimiate  all doubled up spaces in the line as well
            StringBuilder line = new StringBuilder(inputline);
            int length;
            int lastlen = 0;  // keep the most current one and the last one
            // Each pass halves runs of spaces; looping until the length stops changing reduces any
            // run to one space.
            while ((length = line.Length) != lastlen)
            {
                lastlen = length;
                line.Replace("  ", " ");
            }
            return line.ToString();
        }

        /// <summary>
        /// Converts an S parameter
        /// </summary>
        /// <param name="convmode">Conversion mode</param>
        /// <param name="sx">One part of the complex number</param>
        /// <param name="sy">The other part of the complex number</param>
        /// <returns>The converted numner.</returns>
        public FloatComplex ConvertSParam(ConvMode convmode, String sx, String sy)
        {
            double newr = dzero;
            double newi = dzero;

            // read the numbers
            double x1 = Convert.ToDouble(sx);
            double x2 = Convert.ToDouble(sy);

            switch (convmode)
            {
                // dB to linear magnitude: 10^(dB/20), so -6 dB gives about 0.501, then handled as
                // magnitude/angle.
                case ConvMode.LogMagPhase:
                    // it is log, mag and phase conversion
                    x1 = Math.Pow(valten, onedtwenty * x1);
                    // no break, on purpose to transfer this to the mag/phase conversion
                    goto case ConvMode.MagPhase;

                case ConvMode.MagPhase:
                    // The angle is in degrees in the file.
                    x2 = x2 * KPID180;
                    newr = x1 * Math.Cos(x2);
                    newi = x1 * Math.Sin(x2);
                    break;
                case ConvMode.RealImag:
                    newr = x1;
                    newi = x2;
                    break;
            }

            // Values are narrowed to single precision here.
            return new FloatComplex(newr, newi);
        }

        /// <summary>
        /// Frequencies go out in GHz whatever unit was read, so 1.5e9 Hz is written as
        /// 1.500000000000.
        /// </summary>
        public void writes2pfile(int convmode, String filename)
        {
            FloatComplex tempc;
            double enscale = 1E-9;
            ConvMode myconvmode = (ConvMode)convmode;

            // Writes an s2p file of the transformed data with the given convmode
            // Frequency units are GHZ
            using (StreamWriter swfile = new StreamWriter(filename))
            {
                // just useful to know that this has been done and what time it was
                swfile.NewLine = Environment.NewLine;

                // The first line is a '!' comment, which LoadS2PFile skips on reading.
                swfile.WriteLine("! {0}", DateTime.Now.ToString());
                string convtype = "";
                // Any int outside the three modes leaves the format empty in the header, and
                // LoadS2PFile then rejects the file.
                switch (myconvmode)
                {
                    case ConvMode.LogMagPhase:
                        convtype = "DB";
                        break;
                    case ConvMode.MagPhase:
                        convtype = "MA";
                        break;
                    case ConvMode.RealImag:
                        convtype = "RI";
                        break;
                }


                swfile.WriteLine("# GHZ S {0} R 50.0", convtype);
                for (int i = 0; i < NumPoints; i++)
                {
                    swfile.Write("{0,0:F12}", enscale * FreqList[i]);
                    tempc = ConvertSParamOut(myconvmode, S11[i]);
                    swfile.Write(formfloat(tempc.Real));
                    swfile.Write(formfloat(tempc.Imag));
                    // Written in S11, S21, S12, S22 order so that LoadS2PFile reads it back
                    // unchanged.
                    tempc = ConvertSParamOut(myconvmode, S21[i]);
                    swfile.Write(formfloat(tempc.Real));
                    swfile.Write(formfloat(tempc.Imag));
                    tempc = ConvertSParamOut(myconvmode, S12[i]);
                    swfile.Write(formfloat(tempc.Real));
                    swfile.Write(formfloat(tempc.Imag));
                    tempc = ConvertSParamOut(myconvmode, S22[i]);
                    swfile.Write(formfloat(tempc.Real));
                    swfile.WriteLine(formfloat(tempc.Imag));
                }
            }
        }

        public string formfloat(float n)
        {
            string temps = "";
            // Non-negative numbers get an extra leading space so columns line up with the minus
            // sign.
            if (n < fzero)
            {
                temps = String.Format(" {0,0:E8}", n);
            }
            else
            {
                temps = String.Format("  {0,0:E8}", n);
            }
            return temps;
        }

        public FloatComplex ConvertSParamOut(ConvMode convmode, FloatComplex rei)
        {
            double x1 = dzero;
            double x2 = dzero;
            double val1 = rei.Real;

            double val2 = rei.Imag;

            // Zero is written as (0, 0) in every mode, since log10(0) would give negative infinity
            // in dB.
            if ((rei.Real == fzero) && (rei.Imag == fzero))
            {
                x1 = val1;
                x2 = val2;
            }
            else
            {
                switch (convmode)
                {
                    case ConvMode.LogMagPhase:
                        // 10·log10(|S|²) equals 20·log10|S|; for 0.5+0i that is about -6.02 dB at
                        // 0°.
                        x1 = valten * Math.Log10(val1 * val1 + val2 * val2);
                        x2 = K180DPI * Math.Atan2(val2, val1);
                        break;

                    case ConvMode.MagPhase:
                        x1 = Math.Sqrt(val1 * val1 + val2 * val2);
                        x2 = K180DPI * Math.Atan2(val2, val1);
                        break;

                    case ConvMode.RealImag:
                        x1 = val1;
                        x2 = val2;
                        break;
                }
            }
            return new FloatComplex(x1, x2);
        }

        public void SwapS2PData()
        {

            // A copy is needed because s11 is overwritten next; the S12/S21 swap just exchanges
            // references.
            List<FloatComplex> temparray = new List<FloatComplex>(s11);  // this construction makes a copy

            // Swaps ports 1 and 2: S11 and S22 trade places, as do S12 and S21. Frequencies stay
            // as they are.
            s11 = s22;
            s22 = temparray;

            temparray = s12;
            s12 = s21;
            s21 = temparray;
        }

        #region fields
        double KPID180 = Math.PI / 180.0;
        double K180DPI = 180.0 / Math.PI;
        double valten = 10.0;


        double onedtwenty = 1.0 / 20.0;

        FloatComplex zeroval = new FloatComplex(0.0, 0.0);
        #endregion fields
    }
}
