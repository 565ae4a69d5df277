/*
 * Dumps intermediate calibration data as tab-separated text files under a DJData folder on the C:
 * drive, and classifies a trace's response type. Every writer checks DJ_DEBUG first and does
 * nothing when it is false. Most writers open, fill and close their own StreamWriter in one call.
 * writeStart or writeStartA instead return an open writer that the caller fills and must pass to
 * writeStop. The rows take their frequency column from the shared Freq array or from a list the
 * caller passes in, and their count from NPoints, NAppPoints, a count argument or a list length.
 * checkSPType reads the trace settings from channelAccessPoint and returns TE or SE.
 */
using System;
using System.Linq;
using System.IO;
using System.Collections.Generic;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;
using System.Globalization;
using System.Runtime.InteropServices;

namespace Rendalor.Calibration
{
    public partial class BaseCal
    {
        /// <summary>
        /// Writes the rank and coefficients of a least-squares fit, the x matrix, Q and each data
        /// value to "&lt;param&gt;.txt", replacing any earlier file of that name. The rank and Q
        /// use the invariant culture. The other numbers go through string concatenation or format
        /// strings, so they use the current culture.
        /// </summary>
        protected void WriteLSQ(string param, DoubleMatrix x, DoubleVector data, DoubleLeastSquares lsq, bool withIntercept, double Q)
        {
            try
            {
                // When the flag is false the method returns without touching the disk, so callers
                // can leave these calls in place at no cost.
                if (DJ_DEBUG)
                {
                    string dsk = "C:\\";
                    if (!System.IO.Directory.Exists(dsk + "DJData"))
                    {
                        System.IO.Directory.CreateDirectory(dsk + "DJData");
                    }

                    string os_maindir = dsk + "\\DJData\\";
                    // The one-argument StreamWriter constructor overwrites an existing file, so a
                    // second call with the same param replaces the first dump.
                    System.IO.StreamWriter output1A = new System.IO.StreamWriter(os_maindir + param + ".txt");
                    output1A.WriteLine("lsq rank :" + lsq.Rank.ToString(CultureInfo.InvariantCulture));
                    // With an intercept column the solution vector holds the intercept at X[0] and
                    // the slope at X[1]. Without one, the slope is the only coefficient and sits
                    // at X[0].
                    if (withIntercept)
                    {
                        output1A.WriteLine("lsq intercept     :" + lsq.X[0]);
                        output1A.WriteLine("lsq slope      :" + lsq.X[1]);
                    }
                    else
                    {
                        output1A.WriteLine("lsq slope      :" + lsq.X[0]);
                    }
                    output1A.WriteLine("x is --------------------------");
                    output1A.WriteLine(x.ToString());
                    output1A.WriteLine("Q is: " + Q.ToString(CultureInfo.InvariantCulture));
                    output1A.WriteLine(x.ToString());
                    output1A.WriteLine("MyPhaseU");
                    // One line per element of data, with no index or frequency column.
                    for (int i = 0; i < data.Length; i++)
                    {
                        output1A.WriteLine("{0}", data[i]);
                    }
                    output1A.Close();
                }
            }
            catch (System.Exception)
            {
                // A bare throw rethrows the exception with its stack trace intact, so the caller
                // sees the original failure.
                throw;
            }
        }

        /// <summary>
        /// Builds a local-time stamp with no separators apart from one underscore between the date
        /// part and the time part. It is used to give each dump a distinct file name.
        /// </summary>
        protected string GetDateTimeAppropriateString()
        {
            System.DateTime dt = System.DateTime.Now;
            // Month, day, hour, minute and second are padded to two digits. The "00" format on
            // milliseconds pads to at least two digits, so 7 ms gives "07" but 123 ms gives "123".
            // The string length can therefore vary by one.
            string xxxxx = dt.Year.ToString() + dt.Month.ToString("00") + dt.Day.ToString("00") + "_" + dt.Hour.ToString("00") + dt.Minute.ToString("00") + dt.Second.ToString("00") + dt.Millisecond.ToString("00");

            return xxxxx;
        }

        /// <summary>
        /// Dumps the input samples of a natural cubic spline interpolation, including each spline's
        /// second derivatives at the control points, followed by the first toPts interpolated
        /// complex results. phaseR, phase_unwrapped and both splines' derivative arrays are indexed
        /// up to mag.Length, and toDCV up to toPts, so they must be at least that long. Otherwise
        /// the index exception is rethrown.
        /// </summary>
        protected void WriteInterSpline(string param, DoubleVector mag, DoubleVector phaseR, DoubleVector phase_unwrapped, NaturalCubicSpline smag, NaturalCubicSpline sphase, List<FloatComplex> toDCV, int toPts)
        {
            try
            {
                if (DJ_DEBUG)
                {
                    // The timestamp suffix gives each call its own file, so repeated
                    // interpolations do not overwrite each other. writeStart only returns a writer
                    // here because DJ_DEBUG was already checked.
                    System.IO.StreamWriter output1A = writeStart(param + "_" + GetDateTimeAppropriateString());
                    output1A.WriteLine("-------------mag;       phase;     phase_unwrapped;       smag2ndDerivative;     sphase2ndDerivative   values --------------------------");
                    for (int i = 0; i < mag.Length; i++)
                    {
                        // Five tab-separated columns per control point: magnitude, raw phase,
                        // unwrapped phase, magnitude-spline second derivative and phase-spline
                        // second derivative.
                        output1A.WriteLine("{0}\t{1}\t{2}\t{3}\t{4}", mag[i], phaseR[i], phase_unwrapped[i], smag.SecondDerivativeAtControlPoints[i], sphase.SecondDerivativeAtControlPoints[i]);
                    }
                    output1A.WriteLine("--------------Results[toDCV]: Index; Real;Imag --------------------------");
                    // The results section is indexed by output point, not frequency, with real and
                    // imaginary parts in separate columns.
                    for (int i = 0; i < toPts; i++)
                    {
                        output1A.WriteLine("{0}\t{1}\t{2}", i, toDCV[i].Real, toDCV[i].Imag);
                    }
                    output1A.Close();
                }

            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Linear-spline counterpart of the method above. The file layout is the same except that
        /// there are no second-derivative columns, so the splines are accepted but not read.
        /// </summary>
        protected void WriteInterSpline(string param, DoubleVector mag, DoubleVector phaseR, DoubleVector phase_unwrapped, LinearSpline smag, LinearSpline sphase, List<FloatComplex> toDCV, int toPts)
        {
            try
            {
                if (DJ_DEBUG)
                {
                    // Same timestamped naming as the cubic version, so both kinds of dump can sit
                    // side by side in the folder.
                    System.IO.StreamWriter output1A = writeStart(param + "_" + GetDateTimeAppropriateString());
                    output1A.WriteLine("-------------mag;       phase;     phase_unwrapped  values --------------------------");
                    for (int i = 0; i < mag.Length; i++)
                    {
                        output1A.WriteLine("{0}\t{1}\t{2}", mag[i], phaseR[i], phase_unwrapped[i]);
                    }
                    output1A.WriteLine("--------------Results[toDCV]: Index; Real;Imag --------------------------");
                    for (int i = 0; i < toPts; i++)
                    {
                        output1A.WriteLine("{0}\t{1}\t{2}", i, toDCV[i].Real, toDCV[i].Imag);
                    }
                    output1A.Close();
                }
            }
            catch (System.Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// Opens "&lt;param&gt;.txt" for overwriting and hands the open writer back to the caller,
        /// who must close it with writeStop. When DJ_DEBUG is false it returns null, and callers
        /// must not write to it.
        /// </summary>
        protected System.IO.StreamWriter writeStart(string param)
        {
            System.IO.StreamWriter output1A = null;
            // The folder is created only on demand. CreateDirectory is skipped when it already
            // exists.
            if (DJ_DEBUG)
            {
                string dsk = "C:\\";
                if (!System.IO.Directory.Exists(dsk + "DJData"))
                {
                    System.IO.Directory.CreateDirectory(dsk + "DJData");
                }

                string os_maindir = dsk + "\\DJData\\";
                // This is the overwriting variant. writeStartA below differs only in opening the
                // file for append.
                output1A = new System.IO.StreamWriter(os_maindir + param + ".txt");
            }
            return output1A;
        }


        /// <summary>
        /// Like writeStart, but the true argument to StreamWriter appends to an existing file. This
        /// lets a caller accumulate several runs in one file. It returns null when DJ_DEBUG is
        /// false.
        /// </summary>
        protected System.IO.StreamWriter writeStartA(string param)
        {
            System.IO.StreamWriter output1A = null;
            if (DJ_DEBUG)
            {
                string dsk = "C:\\";
                if (!System.IO.Directory.Exists(dsk + "DJData"))
                {
                    System.IO.Directory.CreateDirectory(dsk + "DJData");
                }

                string os_maindir = dsk + "\\DJData\\";
                // Append mode creates the file when it is absent, so the first call behaves like
                // writeStart.
                output1A = new System.IO.StreamWriter(os_maindir + param + ".txt", true);
            }
            return output1A;
        }


        /// <summary>
        /// Closes a writer obtained from writeStart or writeStartA. It is gated on the same flag,
        /// so with DJ_DEBUG false the null writer those methods returned is never touched.
        /// </summary>
        protected void writeStop(System.IO.StreamWriter output)
        {
            if (DJ_DEBUG)
            {
                output.Close();
            }

        }

        /// <summary>
        /// Writes one "frequency, real, imaginary" line per point for a complex vector, with
        /// frequencies from the shared Freq array. Both Freq and data must hold at least NPoints
        /// entries.
        /// </summary>
        protected void writeStandard(string param, FloatComplexVector data)
        {
            try
            {
                if (DJ_DEBUG)
                {
                    string dsk = "C:\\";
                    if (!System.IO.Directory.Exists(dsk + "DJData"))
                    {
                        System.IO.Directory.CreateDirectory(dsk + "DJData");
                    }

                    string os_maindir = dsk + "\\DJData\\";
                    System.IO.StreamWriter output1A = new System.IO.StreamWriter(os_maindir + param + ".txt");

                    // The row count comes from NPoints, not from data's length. With NPoints = 201
                    // and a 101-element vector the index fails at point 101 and the exception is
                    // rethrown.
                    for (int nP = 0; nP < NPoints; nP++)
                    {
                        output1A.WriteLine("{0}\t{1}\t{2}", Freq[nP], data[nP].Real, data[nP].Imag);
                    }
                    output1A.Close();
                }
            }
            catch (System.Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// Dumps raw and corrected mixer-gain data beside the coefficient used at each point. When
        /// isRealTime is true it also writes the ratio A1Prime/A1. rawData, correctedData and
        /// A1Prime are indexed by application point nP. Freq, coeff and A1 are indexed by the
        /// mapped point from get_imap, so the two index spaces must stay in step.
        /// </summary>
        protected void WriteMixerGain(string param, List<FloatComplex> rawData, FloatComplexVector coeff, List<FloatComplex> correctedData, List<FloatComplex> A1Prime, List<FloatComplex> A1, bool isRealTime)
        {
            try
            {
                if (DJ_DEBUG)
                {
                    string dsk = "C:\\";
                    if (!System.IO.Directory.Exists(dsk + "DJData"))
                    {
                        System.IO.Directory.CreateDirectory(dsk + "DJData");
                    }

                    string os_maindir = dsk + "\\DJData\\";
                    System.IO.StreamWriter output1A = new System.IO.StreamWriter(os_maindir + param + ".txt");

                    int n;
                    // The offline branch ignores A1Prime and A1, so callers may pass empty lists
                    // there.
                    if (!isRealTime)
                    {
                        output1A.WriteLine("Frequency;       rawdata.real;     rawdata.imag;    coeff.real;    coeff.imag;      corrData.real;          corrData.Imag -----------");
                        for (int nP = 0; nP < NAppPoints; nP++)
                        {
                            // get_imap converts the application point number into the index used
                            // for Freq and coeff.
                            n = get_imap(nP);
                            output1A.WriteLine("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}", Freq[n], rawData[nP].Real, rawData[nP].Imag, coeff[n].Real, coeff[n].Imag, correctedData[nP].Real, correctedData[nP].Imag);
                        }
                    }
                    else
                    {
                        output1A.WriteLine("Frequency;       rawdata.real;     rawdata.imag;    coeff.real;    coeff.imag;      corrData.real;          corrData.Imag     A1'/A1.real   A1'/A1.Imag-----------");
                        FloatComplex rr;
                        for (int nP = 0; nP < NAppPoints; nP++)
                        {
                            n = get_imap(nP);
                            // Complex division of the per-application-point A1Prime by the mapped
                            // A1 entry. A zero A1 entry yields non-finite real and imaginary parts
                            // rather than an exception.
                            rr = A1Prime[nP] / A1[n];
                            output1A.WriteLine("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}\t{7}\t{8}", Freq[n], rawData[nP].Real, rawData[nP].Imag, coeff[n].Real, coeff[n].Imag, correctedData[nP].Real, correctedData[nP].Imag, rr.Real, rr.Imag);
                        }
                    }
                    output1A.Close();
                }
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Loads a four-port S-parameter file and writes each of its 16 parameters to its own file,
        /// s11 through s44, in a subfolder of DJData named after the file. Any exception, whether
        /// from loading, the name handling or writing, is caught and discarded, so the call always
        /// returns normally.
        /// </summary>
        public void write4(string myDir, string myS4PFile)
        {
            try
            {
                // The path is plain concatenation, so myDir must end with a directory separator.
                // SnPSetups is passed through to the loader unchanged.
                MTS4PData myS = new MTS4PData(myDir + myS4PFile, SnPSetups);
                // Drops the last four characters of the file name to get the subfolder, for
                // example "dut.s4p" becomes "dut". A name shorter than four characters throws here
                // and is swallowed by the catch.
                string myDirN = myS4PFile.Substring(0, myS4PFile.Length - 4);
                // Each call goes through the subfolder overload, which writes the loaded frequency
                // list and one parameter. Only these file writes depend on DJ_DEBUG; the file
                // above is loaded regardless.
                writeStandard("s11", myDirN, myS.FreqList, myS.S11);
                writeStandard("s12", myDirN, myS.FreqList, myS.S12);
                writeStandard("s13", myDirN, myS.FreqList, myS.S13);
                writeStandard("s14", myDirN, myS.FreqList, myS.S14);
                writeStandard("s21", myDirN, myS.FreqList, myS.S21);
                writeStandard("s22", myDirN, myS.FreqList, myS.S22);
                writeStandard("s23", myDirN, myS.FreqList, myS.S23);
                writeStandard("s24", myDirN, myS.FreqList, myS.S24);
                writeStandard("s31", myDirN, myS.FreqList, myS.S31);
                writeStandard("s32", myDirN, myS.FreqList, myS.S32);
                writeStandard("s33", myDirN, myS.FreqList, myS.S33);
                writeStandard("s34", myDirN, myS.FreqList, myS.S34);
                writeStandard("s41", myDirN, myS.FreqList, myS.S41);
                writeStandard("s42", myDirN, myS.FreqList, myS.S42);
                writeStandard("s43", myDirN, myS.FreqList, myS.S43);
                writeStandard("s44", myDirN, myS.FreqList, myS.S44);
            }
            catch
            {

            }
        }
        /// <summary>
        /// Writes each four-port error term in OCX to a file named after the term: 4 directivity, 8
        /// source/load match, 4 reflection tracking and 12 transmission tracking terms. The key
        /// names index OCX and also serve as file names, so renaming one changes the output file.
        /// </summary>
        public void writeCal4()
        {
            writeStandard("ED1", OCX[ED1]);
            writeStandard("ED2", OCX[ED2]);
            writeStandard("ED3", OCX[ED3]);
            writeStandard("ED4", OCX[ED4]);
            writeStandard("EP1S", OCX[EP1S]);
            writeStandard("EP2S", OCX[EP2S]);
            writeStandard("EP3S", OCX[EP3S]);
            writeStandard("EP4S", OCX[EP4S]);
            writeStandard("ET11", OCX[ET11]);
            writeStandard("ET22", OCX[ET22]);
            writeStandard("ET33", OCX[ET33]);
            writeStandard("ET44", OCX[ET44]);
            writeStandard("EP1L", OCX[EP1L]);
            writeStandard("EP2L", OCX[EP2L]);
            writeStandard("EP3L", OCX[EP3L]);
            writeStandard("EP4L", OCX[EP4L]);
            writeStandard("ET12", OCX[ET12]);
            writeStandard("ET13", OCX[ET13]);
            writeStandard("ET14", OCX[ET14]);
            writeStandard("ET21", OCX[ET21]);
            writeStandard("ET23", OCX[ET23]);
            writeStandard("ET24", OCX[ET24]);
            writeStandard("ET31", OCX[ET31]);
            writeStandard("ET32", OCX[ET32]);
            writeStandard("ET34", OCX[ET34]);
            writeStandard("ET41", OCX[ET41]);
            writeStandard("ET42", OCX[ET42]);
            writeStandard("ET43", OCX[ET43]);
        }

        /// <summary>
        /// Two-port version of writeCal4. It writes 12 terms, including EX12 and EX21, each to a
        /// file named after the term and overwriting any earlier dump of that name.
        /// </summary>
        public void writeCal2()
        {
            writeStandard("ED1", OCX[ED1]);
            writeStandard("ED2", OCX[ED2]);
            writeStandard("EP1S", OCX[EP1S]);
            writeStandard("EP2S", OCX[EP2S]);
            writeStandard("ET11", OCX[ET11]);
            writeStandard("ET22", OCX[ET22]);
            writeStandard("EP1L", OCX[EP1L]);
            writeStandard("EP2L", OCX[EP2L]);
            writeStandard("ET12", OCX[ET12]);
            writeStandard("ET21", OCX[ET21]);
            writeStandard("EX12", OCX[EX12]);
            writeStandard("EX21", OCX[EX21]);

        }
        /// <summary>
        /// Writes a label and two integers as one line, replacing the file's contents. Unlike the
        /// six-argument overload below it does not append, and any exception is silently dropped.
        /// </summary>
        private void writeDebug(string param, string param1, int data1, int data2)
        {
            try
            {
                if (DJ_DEBUG)
                {
                    string dsk = "C:\\";
                    if (!System.IO.Directory.Exists(dsk + "DJData"))
                    {
                        System.IO.Directory.CreateDirectory(dsk + "DJData");
                    }

                    string os_maindir = dsk + "\\DJData\\";
                    System.IO.StreamWriter output1A = new System.IO.StreamWriter(os_maindir + param + ".txt");

                    output1A.WriteLine("{0}:\t{1}\t{2}", param1, data1, data2);

                    output1A.Close();
                }
            }
            catch (System.Exception)
            {
            }
        }



        /// <summary>
        /// Appends a label and four integers as one tab-separated line. Repeated calls with the
        /// same param build up a log in one file. Exceptions are caught and dropped, so a write
        /// failure never reaches the caller.
        /// </summary>
        public void writeDebug(string param, string param1, int data1, int data2, int data3, int data4)
        {
            try
            {
                if (DJ_DEBUG)
                {
                    string dsk = "C:\\";
                    if (!System.IO.Directory.Exists(dsk + "DJData"))
                    {
                        System.IO.Directory.CreateDirectory(dsk + "DJData");
                    }

                    string os_maindir = dsk + "\\DJData\\";
                    // The true argument opens the file in append mode. Each call opens and closes
                    // the file, so every line is flushed before the method returns.
                    System.IO.StreamWriter output1A = new System.IO.StreamWriter(os_maindir + param + ".txt", true);

                    output1A.WriteLine("{0}:\t{1}\t{2}\t{3}\t{4}", param1, data1, data2, data3, data4);

                    output1A.Close();
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Appends a label, two integers and two complex values, with each complex value split into
        /// real and imaginary columns, giving seven fields per line.
        /// </summary>
        public void writeDebugX(string param, string param1, int data1, int data2, FloatComplex a, FloatComplex b)
        {
            try
            {
                if (DJ_DEBUG)
                {
                    string dsk = "C:\\";
                    if (!System.IO.Directory.Exists(dsk + "DJData"))
                    {
                        System.IO.Directory.CreateDirectory(dsk + "DJData");
                    }

                    string os_maindir = dsk + "\\DJData\\";
                    System.IO.StreamWriter output1A = new System.IO.StreamWriter(os_maindir + param + ".txt", true);

                    // Column order: label, data1, data2, a.Real, a.Imag, b.Real, b.Imag.
                    output1A.WriteLine("{0}:\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}", param1, data1, data2, a.Real, a.Imag, b.Real, b.Imag);

                    output1A.Close();
                }
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Complex-list version of the Freq-based dump. It writes at most NPoints lines and stops
        /// early when the list is shorter.
        /// </summary>
        private void writeStandard(string param, List<FloatComplex> data)
        {
            try
            {
                if (DJ_DEBUG)
                {
                    string dsk = "C:\\";
                    if (!System.IO.Directory.Exists(dsk + "DJData"))
                    {
                        System.IO.Directory.CreateDirectory(dsk + "DJData");
                    }

                    string os_maindir = dsk + "\\DJData\\";
                    System.IO.StreamWriter output1A = new System.IO.StreamWriter(os_maindir + param + ".txt");

                    // The row count is the smaller of NPoints and data.Count. With NPoints = 201
                    // and 101 list entries it writes 101 lines. Freq must still cover that many
                    // entries.
                    int iTemp = NPoints;
                    if (iTemp > data.Count)
                        iTemp = data.Count;
                    for (int nP = 0; nP < iTemp; nP++)
                    {
                        output1A.WriteLine("{0}\t{1}\t{2}", Freq[nP], data[nP].Real, data[nP].Imag);
                    }
                    output1A.Close();
                }
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Double-precision complex list version. It loops to NPoints without checking data.Count,
        /// and an index exception from a short list is swallowed, which can leave a partly written
        /// file.
        /// </summary>
        protected void writeStandard(string param, List<DoubleComplex> data)
        {
            try
            {
                if (DJ_DEBUG)
                {
                    string dsk = "C:\\";
                    if (!System.IO.Directory.Exists(dsk + "DJData"))
                    {
                        System.IO.Directory.CreateDirectory(dsk + "DJData");
                    }

                    string os_maindir = dsk + "\\DJData\\";
                    System.IO.StreamWriter output1A = new System.IO.StreamWriter(os_maindir + param + ".txt");

                    for (int nP = 0; nP < NPoints; nP++)
                    {
                        output1A.WriteLine("{0}\t{1}\t{2}", Freq[nP], data[nP].Real, data[nP].Imag);
                    }
                    output1A.Close();
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Writes exactly myCount rows, pairing Freq[nP] with data[nP]. Both must hold at least
        /// myCount entries. An exception is swallowed with no output beyond the rows already
        /// written.
        /// </summary>
        private void writeStandard(string param, List<FloatComplex> data, int myCount)
        {
            try
            {
                if (DJ_DEBUG)
                {
                    string dsk = "C:\\";
                    if (!System.IO.Directory.Exists(dsk + "DJData"))
                    {
                        System.IO.Directory.CreateDirectory(dsk + "DJData");
                    }

                    string os_maindir = dsk + "\\DJData\\";
                    System.IO.StreamWriter output1A = new System.IO.StreamWriter(os_maindir + param + ".txt");

                    for (int nP = 0; nP < myCount; nP++)
                    {
                        output1A.WriteLine("{0}\t{1}\t{2}", Freq[nP], data[nP].Real, data[nP].Imag);
                    }
                    output1A.Close();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes a real-valued series against a caller-supplied frequency list, with two columns
        /// per line. The row count is cfreq.Count, so data needs at least that many values.
        /// </summary>
        private void writeStandard(string param, List<double> cfreq, List<double> data)
        {
            try
            {
                if (DJ_DEBUG)
                {
                    string dsk = "C:\\";
                    if (!System.IO.Directory.Exists(dsk + "DJData"))
                    {
                        System.IO.Directory.CreateDirectory(dsk + "DJData");
                    }

                    string os_maindir = dsk + "\\DJData\\";
                    System.IO.StreamWriter output1A = new System.IO.StreamWriter(os_maindir + param + ".txt");

                    // Rows are driven by the frequency list, not the data list.
                    for (int nP = 0; nP < cfreq.Count; nP++)
                    {
                        output1A.WriteLine("{0}\t{1}", cfreq[nP], data[nP]);
                    }
                    output1A.Close();
                }
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Same three-column complex dump as the other overloads, but written into
        /// DJData\&lt;subdir&gt;. write4 uses it to keep each S-parameter file's output together.
        /// </summary>
        private void writeStandard(string param, string subdir, List<double> cfreq, List<FloatComplex> data)
        {
            try
            {
                if (DJ_DEBUG)
                {
                    string dsk = "C:\\";
                    // Checking and creating the full subfolder path also creates DJData itself
                    // when it is missing, since CreateDirectory creates every missing parent.
                    if (!System.IO.Directory.Exists(dsk + "DJData\\" + subdir))
                    {
                        System.IO.Directory.CreateDirectory(dsk + "DJData\\" + subdir);
                    }

                    string os_maindir = dsk + "\\DJData\\" + subdir + "\\";
                    System.IO.StreamWriter output1A = new System.IO.StreamWriter(os_maindir + param + ".txt");

                    for (int nP = 0; nP < cfreq.Count; nP++)
                    {
                        output1A.WriteLine("{0}\t{1}\t{2}", cfreq[nP], data[nP].Real, data[nP].Imag);
                    }
                    output1A.Close();
                }
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Writes complex data against an explicit frequency list instead of Freq. Here the row
        /// count is data.Count, so myFreq must be at least as long as data.
        /// </summary>
        private void writeNEStandard(string param, List<FloatComplex> data, List<double> myFreq)
        {
            try
            {
                if (DJ_DEBUG)
                {
                    string dsk = "C:\\";
                    if (!System.IO.Directory.Exists(dsk + "DJData"))
                    {
                        System.IO.Directory.CreateDirectory(dsk + "DJData");
                    }

                    string os_maindir = dsk + "\\DJData\\";
                    System.IO.StreamWriter output1A = new System.IO.StreamWriter(os_maindir + param + ".txt");

                    for (int nP = 0; nP < data.Count; nP++)
                    {
                        output1A.WriteLine("{0}\t{1}\t{2}", myFreq[nP], data[nP].Real, data[nP].Imag);
                    }
                    output1A.Close();
                }
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Writes mycount complex values whose frequencies come from an indirection table. Entry nP
        /// uses myFreq[channelAccessPoint.FrequencyIndexes[nP]], not myFreq[nP].
        /// </summary>
        private void writeRotation(string param, List<FloatComplex> data, List<double> myFreq, int mycount)
        {
            try
            {
                if (DJ_DEBUG)
                {
                    string dsk = "C:\\";
                    if (!System.IO.Directory.Exists(dsk + "DJData"))
                    {
                        System.IO.Directory.CreateDirectory(dsk + "DJData");
                    }

                    string os_maindir = dsk + "\\DJData\\";
                    System.IO.StreamWriter output1A = new System.IO.StreamWriter(os_maindir + param + ".txt");

                    for (int nP = 0; nP < mycount; nP++)
                    {
                        // FrequencyIndexes maps output point nP to a position in myFreq. If it
                        // maps point 0 to 5, the first line shows myFreq[5] beside data[0].
                        output1A.WriteLine("{0}\t{1}\t{2}", myFreq[channelAccessPoint.FrequencyIndexes[nP]], data[nP].Real, data[nP].Imag);
                    }
                    output1A.Close();
                }
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Writes the first mycount values of a real list, each preceded by its position rather
        /// than a frequency.
        /// </summary>
        protected void writeAutoSlope(string param, List<double> data, int mycount)
        {
            try
            {
                if (DJ_DEBUG)
                {
                    string dsk = "C:\\";
                    if (!System.IO.Directory.Exists(dsk + "DJData"))
                    {
                        System.IO.Directory.CreateDirectory(dsk + "DJData");
                    }

                    string os_maindir = dsk + "\\DJData\\";
                    System.IO.StreamWriter output1A = new System.IO.StreamWriter(os_maindir + param + ".txt");

                    for (int nP = 0; nP < mycount; nP++)
                    {
                        // The first column is the zero-based index nP.
                        output1A.WriteLine("{0}\t{1}", nP, data[nP]);
                    }
                    output1A.Close();
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Dumps a double-precision complex vector against a frequency array. The row count is
        /// dfreq.Length, so data must be at least that long.
        /// </summary>
        private void writeStandard(string param, DoubleComplexVector data, double[] dfreq)
        {
            try
            {
                if (DJ_DEBUG)
                {
                    string dsk = "C:\\";
                    if (!System.IO.Directory.Exists(dsk + "DJData"))
                    {
                        System.IO.Directory.CreateDirectory(dsk + "DJData");
                    }

                    string os_maindir = dsk + "\\DJData\\";
                    System.IO.StreamWriter output1A = new System.IO.StreamWriter(os_maindir + param + ".txt");

                    for (int nP = 0; nP < dfreq.Length; nP++)
                    {
                        output1A.WriteLine("{0}\t{1}\t{2}", dfreq[nP], data[nP].Real, data[nP].Imag);
                    }
                    output1A.Close();
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Same as the overload above but takes the frequencies as a List, with the row count from
        /// dfreq.Count.
        /// </summary>
        private void writeStandard(string param, DoubleComplexVector data, List<double> dfreq)
        {
            try
            {
                if (DJ_DEBUG)
                {
                    string dsk = "C:\\";
                    if (!System.IO.Directory.Exists(dsk + "DJData"))
                    {
                        System.IO.Directory.CreateDirectory(dsk + "DJData");
                    }

                    string os_maindir = dsk + "\\DJData\\";
                    System.IO.StreamWriter output1A = new System.IO.StreamWriter(os_maindir + param + ".txt");

                    for (int nP = 0; nP < dfreq.Count; nP++)
                    {
                        output1A.WriteLine("{0}\t{1}\t{2}", dfreq[nP], data[nP].Real, data[nP].Imag);
                    }
                    output1A.Close();
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Single-precision complex list against a frequency list. The row count is dfreq.Count,
        /// and a shorter data list ends the file early with the exception swallowed.
        /// </summary>
        private void writeStandard(string param, List<FloatComplex> data, List<double> dfreq)
        {
            try
            {
                if (DJ_DEBUG)
                {
                    string dsk = "C:\\";
                    if (!System.IO.Directory.Exists(dsk + "DJData"))
                    {
                        System.IO.Directory.CreateDirectory(dsk + "DJData");
                    }

                    string os_maindir = dsk + "\\DJData\\";
                    System.IO.StreamWriter output1A = new System.IO.StreamWriter(os_maindir + param + ".txt");

                    for (int nP = 0; nP < dfreq.Count; nP++)
                    {
                        output1A.WriteLine("{0}\t{1}\t{2}", dfreq[nP], data[nP].Real, data[nP].Imag);
                    }
                    output1A.Close();
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Classifies the trace at position myTrace as TE or SE from its response name and
        /// settings. Any response not listed in the switch keeps the TE default.
        /// </summary>
        public AC_MiddleTierPublic.MTEnum.TDSparamType checkSPType(int myTrace)
        {
            // Default result for responses the switch does not handle.
            AC_MiddleTierPublic.MTEnum.TDSparamType xc = MTEnum.TDSparamType.TE;
            AC_MiddleTierPublic.MTEnum.ResponseEnum myR = channelAccessPoint.TraceCollection[myTrace].TraceResponseName;
            AC_MiddleTierPublic.MTEnum.ParamDefEnum myDef0 = channelAccessPoint.TraceCollection[myTrace].Response.Numerator, myDef1 = channelAccessPoint.TraceCollection[myTrace].Response.Denominator;
            AC_MiddleTierPublic.MTEnum.MixedModeType myMM = channelAccessPoint.TraceCollection[myTrace].MixedMode.Type;
            // Fallback mixed-mode response, used when the trace's mixed-mode type matches none of
            // the four types tested below.
            AC_MiddleTierPublic.MTEnum.MixedModeEnum myDefMM = MTEnum.MixedModeEnum.ET34;

            bool bret;
            // The 12 cross-port S-parameters give TE. The 4 same-port S-parameters and the
            // power-sensor loss and source responses give SE.
            switch (myR)
            {
                case AC_MiddleTierPublic.MTEnum.ResponseEnum.S21:
                case AC_MiddleTierPublic.MTEnum.ResponseEnum.S12:
                case AC_MiddleTierPublic.MTEnum.ResponseEnum.S13:
                case AC_MiddleTierPublic.MTEnum.ResponseEnum.S31:
                case AC_MiddleTierPublic.MTEnum.ResponseEnum.S23:
                case AC_MiddleTierPublic.MTEnum.ResponseEnum.S32:
                case AC_MiddleTierPublic.MTEnum.ResponseEnum.S14:
                case AC_MiddleTierPublic.MTEnum.ResponseEnum.S41:
                case AC_MiddleTierPublic.MTEnum.ResponseEnum.S24:
                case AC_MiddleTierPublic.MTEnum.ResponseEnum.S42:
                case AC_MiddleTierPublic.MTEnum.ResponseEnum.S34:
                case AC_MiddleTierPublic.MTEnum.ResponseEnum.S43:
                    xc = AC_MiddleTierPublic.MTEnum.TDSparamType.TE;
                    break;
                case AC_MiddleTierPublic.MTEnum.ResponseEnum.S11:
                case AC_MiddleTierPublic.MTEnum.ResponseEnum.S22:
                case AC_MiddleTierPublic.MTEnum.ResponseEnum.S33:
                case AC_MiddleTierPublic.MTEnum.ResponseEnum.S44:
                case AC_MiddleTierPublic.MTEnum.ResponseEnum.PowerSensor1Loss:
                case AC_MiddleTierPublic.MTEnum.ResponseEnum.PowerSensor2Loss:
                case AC_MiddleTierPublic.MTEnum.ResponseEnum.PowerSensor3Loss:
                case AC_MiddleTierPublic.MTEnum.ResponseEnum.PowerSensor1Source:
                case AC_MiddleTierPublic.MTEnum.ResponseEnum.PowerSensor2Source:
                    xc = AC_MiddleTierPublic.MTEnum.TDSparamType.SE;
                    break;
                case AC_MiddleTierPublic.MTEnum.ResponseEnum.ConversionLoss:
                    // Conversion loss counts as SE only when the numerator and denominator form
                    // one of four specific power-reference port pairs, in either order. For
                    // example, PowerRefPort1 over PowerRefPort2 and PowerRefPort2 over
                    // PowerRefPort1 both match. Every other pair gives TE.
                    bret = (myDef0 == AC_MiddleTierPublic.MTEnum.ParamDefEnum.PowerRefPort1) && (myDef1 == AC_MiddleTierPublic.MTEnum.ParamDefEnum.PowerRefPort2);
                    if (!bret) bret = (myDef0 == AC_MiddleTierPublic.MTEnum.ParamDefEnum.PowerRefPort2) && (myDef1 == AC_MiddleTierPublic.MTEnum.ParamDefEnum.PowerRefPort1);
                    if (!bret) bret = (myDef0 == AC_MiddleTierPublic.MTEnum.ParamDefEnum.PowerRefPort4) && (myDef1 == AC_MiddleTierPublic.MTEnum.ParamDefEnum.PowerRefPort3);
                    if (!bret) bret = (myDef0 == AC_MiddleTierPublic.MTEnum.ParamDefEnum.PowerRefPort3) && (myDef1 == AC_MiddleTierPublic.MTEnum.ParamDefEnum.PowerRefPort4);
                    if (!bret) bret = (myDef0 == AC_MiddleTierPublic.MTEnum.ParamDefEnum.PowerRefPort1100) && (myDef1 == AC_MiddleTierPublic.MTEnum.ParamDefEnum.PowerRefPort10);
                    if (!bret) bret = (myDef0 == AC_MiddleTierPublic.MTEnum.ParamDefEnum.PowerRefPort10) && (myDef1 == AC_MiddleTierPublic.MTEnum.ParamDefEnum.PowerRefPort1100);
                    if (!bret) bret = (myDef0 == AC_MiddleTierPublic.MTEnum.ParamDefEnum.PowerRefPort3200) && (myDef1 == AC_MiddleTierPublic.MTEnum.ParamDefEnum.PowerRefPort128);
                    if (!bret) bret = (myDef0 == AC_MiddleTierPublic.MTEnum.ParamDefEnum.PowerRefPort128) && (myDef1 == AC_MiddleTierPublic.MTEnum.ParamDefEnum.PowerRefPort3200);

                    // bret is true only if one of the eight ordered comparisons above matched.
                    if (bret) xc = MTEnum.TDSparamType.SE;
                    else xc = MTEnum.TDSparamType.TE;
                    break;
                case AC_MiddleTierPublic.MTEnum.ResponseEnum.mmReflection:
                    // The response type is read from the setup block that matches the trace's
                    // mixed-mode configuration. Each configuration keeps its own setup, so reading
                    // the wrong block would give a stale response type.
                    if (myMM == AC_MiddleTierPublic.MTEnum.MixedModeType.TwoDifferentialPorts)
                        myDefMM = this.channelAccessPoint.TraceCollection[myTrace].MixedModePortSettings.TwoDifferentialSetup.ResponseType;
                    else if (myMM == AC_MiddleTierPublic.MTEnum.MixedModeType.OneDifferentialTwoSingletons)
                        myDefMM = this.channelAccessPoint.TraceCollection[myTrace].MixedModePortSettings.OneDiffOneSingletonSetup.ResponseType;
                    else if (myMM == AC_MiddleTierPublic.MTEnum.MixedModeType.OneDifferentialFourSingletons)
                        myDefMM = this.channelAccessPoint.TraceCollection[myTrace].MixedModePortSettings.OneDiffTwoSingletonsSetup.ResponseType;
                    else if (myMM == AC_MiddleTierPublic.MTEnum.MixedModeType.OneDifferentialDiagonalizedSingletons)
                        myDefMM = this.channelAccessPoint.TraceCollection[myTrace].MixedModePortSettings.OneDifferentialSetup.ResponseType;
                    // For mixed-mode reflection traces the final TE/SE choice comes from
                    // testmmRefl, applied to the selected mixed-mode response type.
                    xc = testmmRefl(myDefMM);

                    break;
            }
            return xc;
        }
    }
}
