/*
 * Loads a two-port Touchstone S-parameter file into parallel lists holding the frequencies and the
 * complex S11, S12, S21 and S22 values, and carries those lists through .NET serialization. The
 * file constructor creates the lists and calls LoadS2PFile. LoadS2PFile reads the file line by
 * line, takes the frequency unit and number format from the '#' option line, and turns each data
 * row into values through CrunchLine and ConvertSParam. Any load failure is rethrown as one
 * exception that names the file and the number of lines read. The serialization constructor and
 * GetObjectData restore and store the same lists under matching keys, and SetToDefault empties
 * them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using System.Runtime.Serialization;
using CenterSpace.NMath.Core;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    [Serializable()]
    public class MTS2PDoubleData : IMTS2PDoubleData, ISerializable
    {
        /// <summary>
        /// Converts degrees to radians; phase columns in the file are in degrees.
        /// </summary>
        private readonly double KPID180 = Math.PI / 180.0;
        private readonly double valten = 10;
        /// <summary>
        /// Exponent factor for turning dB into linear magnitude as 10^(dB/20); for example -6 dB
        /// gives 10^(-0.3), about 0.501.
        /// </summary>
        private readonly double onedtwenty = (double)1 / 20;
        private readonly double dzero = 0.0;
        private DoubleComplex zeroval = new DoubleComplex(0, 0);

        /// <summary>
        /// After a successful load this equals the row count returned by LoadS2PFile, which is also
        /// the length of every list.
        /// </summary>
        private int numpoints;
        /// <summary>
        /// Entry i of this list and entry i of each S list describe the same frequency point.
        /// </summary>
        private List<double> freqlist;
        private List<DoubleComplex> s11;
        private List<DoubleComplex> s12;
        private List<DoubleComplex> s21;
        private List<DoubleComplex> s22;

        public int NumPoints
        {
            get { return numpoints; }
            set { numpoints = value; }
        }

        public List<double> FreqList
        {
            // Returns the stored list itself, so a caller that changes it changes this object's
            // data.
            get { return freqlist; }
        }

        public List<DoubleComplex> S11
        {
            get { return s11; }
        }

        public List<DoubleComplex> S12
        {
            get { return s12; }
        }

        public List<DoubleComplex> S21
        {
            get { return s21; }
        }

        public List<DoubleComplex> S22
        {
            get { return s22; }
        }

        #region Construction/Initialization

        public MTS2PDoubleData(string filename)
        {
            // Passed by ref so that the catch below can still report how far reading got after
            // LoadS2PFile throws.
            int lines = 0;
            if (File.Exists(filename))
            {
                freqlist = new List<double>();
                s11 = new List<DoubleComplex>();
                s12 = new List<DoubleComplex>();
                s21 = new List<DoubleComplex>();
                s22 = new List<DoubleComplex>();

                try
                {
                    NumPoints = LoadS2PFile(filename, ref lines);
                }
                catch
                {
                    // The count includes blank, comment and option lines, and it is raised only
                    // after a line is fully handled, so the line that failed is number lines + 1.
                    throw new System.Exception("S2P file " + filename + " line " + lines.ToString() + MTConstants.SnPCorruptedMessage);
                }

            }
            else
            {
                // A missing file throws before any list is created.
                throw new System.Exception("File " + filename + " not found");
            }

        }

        #region Serialization stuff/Initialization
        /// <summary>
        /// Constructor called during the deserialization process.
        /// </summary>
        /// <param name="info">Serialized data.</param>
        /// <param name="context">Streaming context.</param>
        public MTS2PDoubleData(SerializationInfo info, StreamingContext context)
        {
            // Errors are logged and not rethrown, so any field whose key was not read stays null
            // or zero.
            try
            {
                freqlist = (List<double>)info.GetValue("FreqList", typeof(List<double>));
                s11 = (List<DoubleComplex>)info.GetValue("S11", typeof(List<DoubleComplex>));
                s12 = (List<DoubleComplex>)info.GetValue("S12", typeof(List<DoubleComplex>));
                s21 = (List<DoubleComplex>)info.GetValue("S21", typeof(List<DoubleComplex>));
                s22 = (List<DoubleComplex>)info.GetValue("S22", typeof(List<DoubleComplex>));
                numpoints = (int)info.GetValue("NumPoints", typeof(int));
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in deserialize MTS2PDoubleData", e);
            }
        }

        /// <summary>
        /// Called when the serialization method is initialized.  Stores variables that need to be
        /// remembered across power cycles.
        /// </summary>
        /// <param name="info">Serialized object.</param>
        /// <param name="context">Streaming context.</param>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                try
                {
                    // These keys must match the names read by the deserialization constructor.
                    info.AddValue("FreqList", freqlist);
                    info.AddValue("S11", s11);
                    info.AddValue("S12", s12);
                    info.AddValue("S21", s21);
                    info.AddValue("S22", s22);
                    info.AddValue("NumPoints", numpoints);
                }
                catch (Exception)
                {
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in serialize MTS2PDoubleData", e);
            }
        }

        public void InitializeFromClone(IModularSetup clone)
        {
            try
            {
                // Only a null clone has an effect, and it resets the data; a non-null clone leaves
                // the current data as it is.
                if (clone == null)
                {
                    // Set to the default
                    SetToDefault();
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in InitializeFromClone(MTS2PDoubleData)", ex);
            }
        }

        public void SetToDefault()
        {
            // The null checks cover an object whose deserialization left some lists unset.
            if (freqlist != null)
            {
                freqlist.Clear();
            }

            if (s11 != null)
            {
                s11.Clear();
            }

            if (s12 != null)
            {
                s12.Clear();
            }

            if (s21 != null)
            {
                s21.Clear();
            }

            if (s22 != null)
            {
                s22.Clear();
            }

            numpoints = 0;
        }
        #endregion

        #endregion

        #region S2P file handling
        /// <summary>
        /// Returns the number of data rows and adds one entry per row to each list. If no option
        /// line comes before the data, rows are read as GHz and magnitude/angle.
        /// </summary>
        private int LoadS2PFile(string filename, ref int numstrings)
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


                while (!done)
                {
                    vector = rs.ReadLine();
                    if (vector == null)
                    {
                        done = true;
                    }
                    else
                    {
                        // Upper-casing lets the unit and format tokens match in any case.
                        vector = vector.Trim().ToUpper(System.Globalization.CultureInfo.InvariantCulture);
                        if ((vector == "") || (vector[0] == '!') || (vector[0] == ';'))
                        {
                            //just move on...it is a comment
                        }
                        else
                        {
                            // For "# GHz S MA R 50", the text is already trimmed, so replacing '#'
                            // leaves a leading space. Crunching and splitting then give "", "GHZ",
                            // "S", "MA", "R", "50", which puts the unit at index 1 and the format
                            // at index 3. Too few tokens throw an index error, which the
                            // constructor reports.
                            if (vector[0] == '#') //this is where we grab how the elements are stored in the S2P File
                            {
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
                                    throw new System.Exception("");
                                vector = split[3];
                                if (vector == "DB")
                                    cMode = ConvMode.LogMagPhase;
                                else if (vector == "MA")
                                    cMode = ConvMode.MagPhase;
                                else if (vector == "RI")
                                    cMode = ConvMode.RealImag;
                                else
                                    throw new System.Exception("");
                            }
                            else //begin parsing the S parameters
                            {
                                // Counts only data rows, unlike numstrings, which counts every
                                // line read.
                                rows++;
                                vector = CrunchLine(vector); //compresses lines
                                split = vector.Split(delimiters);
                                // A two-port row needs exactly nine tokens: the frequency and then
                                // four value pairs. Any extra token on the line, such as a
                                // trailing comment, makes the count fail.
                                if (split.Length != 9)
                                    throw new System.Exception("");
                                // For example, "1.5" under a GHZ option line is stored as 1.5e9.
                                FreqList.Add(freqmult * Convert.ToDouble(split[0], System.Globalization.CultureInfo.InvariantCulture));

                                S11.Add(ConvertSParam(cMode, split[1], split[2]));
                                // The file lists the pairs in the order S11, S21, S12, S22, so S21
                                // is read from columns 3 and 4, before S12.
                                S21.Add(ConvertSParam(cMode, split[3], split[4]));
                                S12.Add(ConvertSParam(cMode, split[5], split[6]));
                                S22.Add(ConvertSParam(cMode, split[7], split[8]));
                            }
                        }
                        // Counts every line, comments included, so the constructor's error message
                        // can point near the failing line.
                        numstrings += 1;
                    }
                }
            }
            return rows;
        }

        /// <summary>
        /// Turns tabs into spaces and then collapses runs of spaces, repeating until the length
        /// stops changing. For "a   b" with three spaces, the first pass gives "a  b", the second
        /// gives "a b", and the third makes no change, which ends the loop. A leading space is
        /// kept.
        /// </summary>
        private string CrunchLine(string inputline)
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

        private DoubleComplex ConvertSParam(ConvMode convmode, string sx, string sy)
        {
            double X = dzero;
            double Y = dzero;
            // A token that is not a number throws here, and the error reaches the constructor's
            // catch.
            double parta = Convert.ToDouble(sx, System.Globalization.CultureInfo.InvariantCulture);
            double partb = Convert.ToDouble(sy, System.Globalization.CultureInfo.InvariantCulture);

            switch (convmode)
            {
                // dB magnitude and degree angle; for example, 20 dB at 90° gives magnitude 10 and
                // the value 0 + 10i.
                case ConvMode.LogMagPhase:
                    parta = Math.Pow(valten, onedtwenty * parta);
                    partb = partb * KPID180;
                    X = parta * Math.Cos(partb);
                    Y = parta * Math.Sin(partb);
                    break;
                // Linear magnitude and degree angle; for example, 0.5 at 180° gives about -0.5 +
                // 0i.
                case ConvMode.MagPhase:
                    partb = partb * KPID180;
                    X = parta * Math.Cos(partb);
                    Y = parta * Math.Sin(partb);
                    break;
                // The two tokens are used directly as the real and imaginary parts.
                case ConvMode.RealImag:
                    X = parta;
                    Y = partb;
                    break;
            }

            return new DoubleComplex(X, Y);
        }


        #endregion
    }
}
