/*
 * Holds the slot layout for an array of calibration error-term vectors and a set of debug writers
 * that dump complex or real data as tab-separated text files under a DJData folder on the C:
 * drive. Each writeStandard overload, writeNEStandard, writeDebug and writeRotation returns
 * without touching the disk unless DJ_DEBUG is true, and catches and discards any exception, so a
 * failed write never reaches the caller. writeCal2 and writeCal4 read vectors out of OCX by the
 * named constants and hand them to the FloatComplexVector writer, which takes its row count from
 * NPoints and its frequency column from Freq. write4 and write4A send each of sixteen traces to
 * the subdirectory writer, whose row count follows the frequency list.
 */
using AC_MiddleTierPublic.PostProcessing.Calibration;
using CenterSpace.NMath.Core;
using System;
using System.Collections.Generic;
using System.IO;
using AC_MiddleTierPublic;

namespace Rendalor.Calibration
{
    /// <summary>
    /// The dump methods rely on state held here (OCX, NPoints, Freq, channelAccessPoint), which
    /// must be filled before any of them runs.
    /// </summary>
    [Serializable]
    public class BaseCal
    {
        #region Constants

        /// <summary>
        /// OCX slots for the two-port terms. The port-1 block takes slots 0 to 5 and the port-2
        /// block mirrors it at 6 to 11, so each pair differs by 6: ED1 is 0 and ED2 is 6, EP1S is 1
        /// and EP2S is 7, and EX21 is 5 and EX12 is 11.
        /// </summary>
        protected const int ED1 = 0;
        protected const int ED2 = 6;
        protected const int EP1S = 1;
        protected const int EP2S = 7;
        protected const int ET11 = 2;
        protected const int ET22 = 8;
        protected const int ET21 = 3;
        protected const int ET12 = 9;
        protected const int EP2L = 4;
        protected const int EP1L = 10;
        protected const int EX21 = 5;
        protected const int EX12 = 11;
        /// <summary>
        /// The third-port terms take slots 12 to 19.
        /// </summary>
        protected const int ED3 = 12;
        protected const int ET31 = 13;
        protected const int ET32 = 14;
        protected const int ET13 = 15;
        protected const int ET23 = 16;
        protected const int ET33 = 17;
        protected const int EP3L = 18;
        protected const int EP3S = 19;
        /// <summary>
        /// The fourth-port terms take slots 24 to 33, and no constant names slots 20 to 23.
        /// writeCal4 therefore needs OCX to hold at least 34 vectors.
        /// </summary>
        protected const int ED4 = 24;
        protected const int ET14 = 25;
        protected const int ET41 = 26;
        protected const int ET24 = 27;
        protected const int ET42 = 28;
        protected const int ET34 = 29;
        protected const int ET43 = 30;
        protected const int ET44 = 31;
        protected const int EP4L = 32;
        protected const int EP4S = 33;
        /// <summary>
        /// A separate numbering from 0 to 3 that reuses the values of ED1, EP1S, ET11 and ET21. It
        /// is not used to read OCX in this class, so it must not be mixed with the error-term
        /// slots.
        /// </summary>
        protected const int S11 = 0;
        protected const int S12 = 1;
        protected const int S21 = 2;
        protected const int S22 = 3;

        #endregion Constants

        #region Fields

        /// <summary>
        /// Gate for every file writer below; while it is false, those writers do nothing.
        /// </summary>
        protected bool DJ_DEBUG;

        /// <summary>
        /// Shared mutable statics, so reassigning either one changes it for every instance.
        /// </summary>
        public static FloatComplex OneComplex = new FloatComplex(1.0f, 0.0f);
        public static FloatComplex ZeroComplex = new FloatComplex(0.0f, 0.0f);

        /// <summary>
        /// Read only by writeRotation, to map a row number to a frequency index.
        /// </summary>
        private IChannelAccessPoint channelAccessPoint;

        /// <summary>
        /// Error-term vectors indexed by the constants above. writeCal2 and writeCal4 index it
        /// outside any try block, so it must be non-null and long enough before they run.
        /// </summary>
        protected FloatComplexVector[] OCX;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Row count for the writers that index Freq and data by position. Both must hold at least
        /// NPoints entries, or the loop throws partway and the caught exception leaves a partial
        /// file.
        /// </summary>
        public int NPoints { get; set; }

        /// <summary>
        /// Frequency column for the NPoints-bounded and myCount-bounded writers. It is getter-only,
        /// so it can be assigned only during construction.
        /// </summary>
        protected List<double> Freq { get; }

        #endregion Properties

        /// <summary>
        /// Methods used for write S-parameters
        /// </summary>
        #region Methods

        public void write4(String myDir, IS4PData SA)
        {
            // Writes all sixteen traces into DJData\results whatever myDir holds, with each file's
            // row count taken from SA.FreqList.Count. A null SA throws at the first access and is
            // caught here, so nothing is written and no error surfaces.
            try
            {
                string mySub = "results";
                writeStandard("s11", mySub, SA.FreqList, SA.S11);
                writeStandard("s12", mySub, SA.FreqList, SA.S12);
                writeStandard("s13", mySub, SA.FreqList, SA.S13);
                writeStandard("s14", mySub, SA.FreqList, SA.S14);
                writeStandard("s21", mySub, SA.FreqList, SA.S21);
                writeStandard("s22", mySub, SA.FreqList, SA.S22);
                writeStandard("s23", mySub, SA.FreqList, SA.S23);
                writeStandard("s24", mySub, SA.FreqList, SA.S24);
                writeStandard("s31", mySub, SA.FreqList, SA.S31);
                writeStandard("s32", mySub, SA.FreqList, SA.S32);
                writeStandard("s33", mySub, SA.FreqList, SA.S33);
                writeStandard("s34", mySub, SA.FreqList, SA.S34);
                writeStandard("s41", mySub, SA.FreqList, SA.S41);
                writeStandard("s42", mySub, SA.FreqList, SA.S42);
                writeStandard("s43", mySub, SA.FreqList, SA.S43);
                writeStandard("s44", mySub, SA.FreqList, SA.S44);
            }
            catch { }
        }

        public void write4A(String myDir, IS4PData SA)
        {
            try
            {
                // Unlike write4, the subfolder comes from myDir, so callers choose where under
                // DJData the sixteen files land.
                string mySub = myDir;
                writeStandard("s11", mySub, SA.FreqList, SA.S11);
                writeStandard("s12", mySub, SA.FreqList, SA.S12);
                writeStandard("s13", mySub, SA.FreqList, SA.S13);
                writeStandard("s14", mySub, SA.FreqList, SA.S14);
                writeStandard("s21", mySub, SA.FreqList, SA.S21);
                writeStandard("s22", mySub, SA.FreqList, SA.S22);
                writeStandard("s23", mySub, SA.FreqList, SA.S23);
                writeStandard("s24", mySub, SA.FreqList, SA.S24);
                writeStandard("s31", mySub, SA.FreqList, SA.S31);
                writeStandard("s32", mySub, SA.FreqList, SA.S32);
                writeStandard("s33", mySub, SA.FreqList, SA.S33);
                writeStandard("s34", mySub, SA.FreqList, SA.S34);
                writeStandard("s41", mySub, SA.FreqList, SA.S41);
                writeStandard("s42", mySub, SA.FreqList, SA.S42);
                writeStandard("s43", mySub, SA.FreqList, SA.S43);
                writeStandard("s44", mySub, SA.FreqList, SA.S44);
            }
            catch { }
        }

        /// <summary>
        /// Writes NPoints rows of frequency, real part and imaginary part, separated by tabs, to
        /// DJData\param.txt, replacing any existing file of that name.
        /// </summary>
        protected void writeStandard(string param, DoubleComplexVector data)
        {
            try
            {
                if (DJ_DEBUG)
                {
                    // Directory.CreateDirectory also creates missing parent folders, and the
                    // Exists check only skips the call when the folder is already there.
                    string stDir = "C:\\";
                    if (!Directory.Exists(stDir + "DJData\\"))
                    {
                        Directory.CreateDirectory(stDir + "DJData\\");
                    }

                    string stDest = stDir + "\\DJData\\";

                    StreamWriter myNewStream = new StreamWriter(stDest + param + ".txt");
                    for (int i = 0; i < NPoints; i++)
                    {
                        myNewStream.WriteLine("{0}\t{1}\t{2}", Freq[i],
                        data[i].Real, data[i].Imag);
                    }

                    myNewStream.Close();
                }
            }
            catch { }
        }

        /// <summary>
        /// Same output as the double-precision overload, for the single-precision vectors that
        /// writeCal2 and writeCal4 pull from OCX.
        /// </summary>
        protected void writeStandard(string param, FloatComplexVector data)
        {
            try
            {
                if (DJ_DEBUG)
                {
                    string stDir = "C:\\";
                    if (!Directory.Exists(stDir + "DJData\\"))
                    {
                        Directory.CreateDirectory(stDir + "DJData\\");
                    }

                    string stDest = stDir + "\\DJData\\";

                    StreamWriter myNewStream = new StreamWriter(stDest + param + ".txt");
                    for (int i = 0; i < NPoints; i++)
                    {
                        myNewStream.WriteLine("{0}\t{1}\t{2}", Freq[i],
                        data[i].Real, data[i].Imag);
                    }

                    myNewStream.Close();
                }
            }

            catch { }
        }

        public void write4(String myDir, String myS4PFile)
        {
            try
            {
                // myDir is joined to the file name with no separator, so it must end in a
                // backslash to form a valid path.
                MTS4PData myS4P = new MTS4PData(myDir + myS4PFile);
                // Drops the last four characters as the extension, so "dut.s4p" becomes the
                // subfolder "dut". A name shorter than four characters throws here, the exception
                // is caught, and nothing is written.
                string mySub = myS4PFile.Substring(0, myS4PFile.Length - 4);
                writeStandard("s11", mySub, myS4P.FreqList, myS4P.S11);
                writeStandard("s12", mySub, myS4P.FreqList, myS4P.S12);
                writeStandard("s13", mySub, myS4P.FreqList, myS4P.S13);
                writeStandard("s14", mySub, myS4P.FreqList, myS4P.S14);
                writeStandard("s21", mySub, myS4P.FreqList, myS4P.S21);
                writeStandard("s22", mySub, myS4P.FreqList, myS4P.S22);
                writeStandard("s23", mySub, myS4P.FreqList, myS4P.S23);
                writeStandard("s24", mySub, myS4P.FreqList, myS4P.S24);
                writeStandard("s31", mySub, myS4P.FreqList, myS4P.S31);
                writeStandard("s32", mySub, myS4P.FreqList, myS4P.S32);
                writeStandard("s33", mySub, myS4P.FreqList, myS4P.S33);
                writeStandard("s34", mySub, myS4P.FreqList, myS4P.S34);
                writeStandard("s41", mySub, myS4P.FreqList, myS4P.S41);
                writeStandard("s42", mySub, myS4P.FreqList, myS4P.S42);
                writeStandard("s43", mySub, myS4P.FreqList, myS4P.S43);
                writeStandard("s44", mySub, myS4P.FreqList, myS4P.S44);
            }
            catch { }
        }

        /// <summary>
        /// Dumps 28 terms: four each of ED, EPnS, ETnn and EPnL, then the twelve off-diagonal ET
        /// terms. EX12 and EX21 are not written. Each OCX lookup runs before writeStandard's try
        /// block, so a null or short OCX throws out to the caller.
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
        /// Dumps the twelve two-port terms in slots 0 to 11, including the EX pair that writeCal4
        /// leaves out. OCX needs at least 12 entries.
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
        /// Writes a single line containing param1, a colon and the two integers to
        /// DJData\param.txt. The file is replaced on each call, so only the last call for a given
        /// name survives.
        /// </summary>
        private void writeDebug(string param, string param1, int data1, int data2)
        {
            try
            {
                if (DJ_DEBUG)
                {
                    string stDir = "C:\\";
                    if (!Directory.Exists(stDir + "DJData\\"))
                    {
                        Directory.CreateDirectory(stDir + "DJData\\");
                    }

                    string stDest = stDir + "\\DJData\\";

                    StreamWriter myNewStream = new StreamWriter(stDest + param + ".txt");
                    myNewStream.WriteLine("{0}:\t{1}\t{2}", param1, data1, data2);
                    myNewStream.Close();
                }
            }
            catch { }
        }

        /// <summary>
        /// The row count comes from NPoints, not data.Count, and frequencies come from Freq, so
        /// data must hold at least NPoints entries.
        /// </summary>
        protected void writeStandard(string param, List<FloatComplex> data)
        {
            try
            {
                if (DJ_DEBUG)
                {
                    string stDir = "C:\\";
                    if (!Directory.Exists(stDir + "DJData\\"))
                    {
                        Directory.CreateDirectory(stDir + "DJData\\");
                    }

                    string stDest = stDir + "\\DJData\\";

                    StreamWriter myNewStream = new StreamWriter(stDest + param + ".txt");
                    for (int i = 0; i < NPoints; i++)
                    {
                        myNewStream.WriteLine("{0}\t{1}\t{2}", Freq[i],
                        data[i].Real, data[i].Imag);
                    }

                    myNewStream.Close();
                }
            }

            catch { }
        }

        /// <summary>
        /// myCount replaces NPoints as the row count, so both Freq and data need at least myCount
        /// entries.
        /// </summary>
        protected void writeStandard(string param, List<FloatComplex> data, int myCount)
        {
            try
            {
                if (DJ_DEBUG)
                {
                    string stDir = "C:\\";
                    if (!Directory.Exists(stDir + "DJData\\"))
                    {
                        Directory.CreateDirectory(stDir + "DJData\\");
                    }

                    string stDest = stDir + "\\DJData\\";

                    StreamWriter myNewStream = new StreamWriter(stDest + param + ".txt");
                    for (int i = 0; i < myCount; i++)
                    {
                        myNewStream.WriteLine("{0}\t{1}\t{2}", Freq[i],
                        data[i].Real, data[i].Imag);
                    }

                    myNewStream.Close();
                }
            }

            catch { }
        }

        /// <summary>
        /// Two-column variant with frequency and a real value per row. The row count follows
        /// cfreq.Count, so data must be at least as long as cfreq.
        /// </summary>
        protected void writeStandard(string param, List<double> cfreq, List<double> data)
        {
            try
            {
                if (DJ_DEBUG)
                {
                    string stDir = "C:\\";
                    if (!Directory.Exists(stDir + "DJData\\"))
                    {
                        Directory.CreateDirectory(stDir + "DJData\\");
                    }

                    string stDest = stDir + "\\DJData\\";

                    StreamWriter myNewStream = new StreamWriter(stDest + param + ".txt");
                    for (int i = 0; i < cfreq.Count; i++)
                    {
                        myNewStream.WriteLine("{0}\t{1}", cfreq[i],
                        data[i]);
                    }

                    myNewStream.Close();
                }
            }

            catch { }
        }

        /// <summary>
        /// Creates DJData\subdir, parents included, before opening the file. The row count follows
        /// cfreq.Count, and data must keep pace with it. write4 and write4A route all their traces
        /// through here.
        /// </summary>
        protected void writeStandard(string param, string subdir, List<double> cfreq, List<FloatComplex> data)
        {
            try
            {
                if (DJ_DEBUG)
                {
                    string stDir = "C:\\";
                    if (!Directory.Exists(stDir + "DJData\\" + subdir))
                    {
                        Directory.CreateDirectory(stDir + "DJData\\" + subdir);
                    }

                    string stDest = stDir + "\\DJData\\" + subdir + "\\";

                    StreamWriter myNewStream = new StreamWriter(stDest + param + ".txt");
                    for (int i = 0; i < cfreq.Count; i++)
                    {
                        myNewStream.WriteLine("{0}\t{1}\t{2}", cfreq[i],
                        data[i].Real, data[i].Imag);
                    }

                    myNewStream.Close();
                }
            }

            catch { }
        }

        /// <summary>
        /// The row count follows data.Count and frequencies come from the myFreq argument rather
        /// than Freq, so myFreq must be at least as long as data. Because the method is virtual, a
        /// subclass can replace this output.
        /// </summary>
        protected virtual void writeNEStandard(string param, List<FloatComplex> data, List<double> myFreq)
        {
            try
            {
                if (DJ_DEBUG)
                {
                    string stDir = "C:\\";
                    if (!Directory.Exists(stDir + "DJData\\"))
                    {
                        Directory.CreateDirectory(stDir + "DJData\\");
                    }

                    string stDest = stDir + "\\DJData\\";

                    StreamWriter myNewStream = new StreamWriter(stDest + param + ".txt");
                    for (int i = 0; i < data.Count; i++)
                    {
                        myNewStream.WriteLine("{0}\t{1}\t{2}", myFreq[i],
                        data[i].Real, data[i].Imag);
                    }

                    myNewStream.Close();
                }
            }

            catch { }
        }

        /// <summary>
        /// Each row takes its frequency through channelAccessPoint.FrequencyIndexes. For example,
        /// if FrequencyIndexes[0] is 5, the first row pairs myFreq[5] with data[0].
        /// FrequencyIndexes and data need at least mycount entries, and every mapped value must be
        /// a valid index into myFreq; otherwise the caught exception cuts the file short.
        /// </summary>
        private void writeRotation(string param, List<FloatComplex> data, List<double> myFreq, int mycount)
        {
            try
            {
                if (DJ_DEBUG)
                {
                    string stDir = "C:\\";
                    if (!Directory.Exists(stDir + "DJData\\"))
                    {
                        Directory.CreateDirectory(stDir + "DJData\\");
                    }

                    string stDest = stDir + "\\DJData\\";

                    StreamWriter myNewStream = new StreamWriter(stDest + param + ".txt");
                    for (int i = 0; i < mycount; i++)
                    {
                        myNewStream.WriteLine("{0}\t{1}\t{2}",
                        myFreq[channelAccessPoint.FrequencyIndexes[i]],
                        data[i].Real, data[i].Imag);
                    }

                    myNewStream.Close();
                }
            }

            catch { }
        }

        #endregion Methods

        /// <summary>
        /// The members have explicit values 0, 1 and 2, so integers cast to or stored from this
        /// enum keep their meaning if the members are reordered.
        /// </summary>
        public enum CharacterizeEnum
        {
            NoCharacterize = 0,
            CharacterizeP1 = 1,
            CharacterizeP2 = 2
        }
    }
}
